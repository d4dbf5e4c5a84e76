/*
 * Fills and drives an item tooltip panel built from NGUI widgets. A caller passes a display style
 * plus an item or a worn equipment piece to ShowEquipGoodsTips, which stores them in shared fields
 * and hands off to CheackType. CheackType resets every button, decides whether this panel, the
 * consumable panel m_otherTips or the comparison panel m_compartTips is shown, and calls
 * SetShowData, which fills the header and then runs SetAttribute and SetStoneInfo in that order.
 * m_CurrentItem, m_curEquipMent, m_CurrentStyle and m_otherPlayerTips must be set before
 * CheackType runs, because every later step reads them. The button callbacks read the same fields
 * to build equip, unequip, sell and decompose requests for the map server and then close the
 * tooltip.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The tooltip for equipment, and the entry point that sends non-equipment items to the
/// OtherGoodsTips panel.
/// </summary>
public class EquipGoodsTips : MonoBehaviour {

    /// <summary>
    /// Second tooltip showing the piece already worn in the same slot; it is only filled when
    /// CheackType finds one.
    /// </summary>
    [SerializeField]
    private CompartGoodsTips m_compartTips;

    /// <summary>
    /// Panel for consumables and other non-equipment items; CheackType sets up its buttons and
    /// hides this panel when it is used.
    /// </summary>
    [SerializeField]
    private OtherGoodsTips m_otherTips;

    [SerializeField]
    private UILabel m_name;

    /// <summary>
    /// Marker shown only when the item's Bind value equals 1.
    /// </summary>
    [SerializeField]
    private GameObject m_bind;

    [SerializeField]
    private UISprite m_icon;

    [SerializeField]
    private UISprite m_qua;

    /// <summary>
    /// Shows the "+N" strengthen level; hidden for bag items, other previews and items whose
    /// Equipment value is 10.
    /// </summary>
    [SerializeField]
    private UILabel m_intensify;

    [SerializeField]
    private GameObject m_isEquip;
    [SerializeField]
    private UILabel m_curValue;

    /// <summary>
    /// Despite its name this label shows the item's Fighting value, and SetAttribute can overwrite
    /// it with the fight value from the attribute table.
    /// </summary>
    [SerializeField]
    private UILabel m_durableValue;

    [SerializeField]
    private UILabel m_levelValue;

    /// <summary>
    /// Row shown only for items with Equipment value 1 and a positive LuckValue.
    /// </summary>
    [SerializeField]
    private GameObject m_luck;

    [SerializeField]
    private UILabel m_luckyValue;

    [SerializeField]
    private UILabel m_equipValue;

    /// <summary>
    /// Its callback equips from the bag or unequips, depending on m_CurrentStyle.
    /// </summary>
    [SerializeField]
    private GameObject m_useBtn;

    [SerializeField]
    private GameObject m_showBtn;

    /// <summary>
    /// Rows of "name" plus a child named "value"; SetAttribute indexes them by attribute position,
    /// so there must be at least as many rows as attributes.
    /// </summary>
    [SerializeField]
    private List<GameObject> m_baseAttribute;

    [SerializeField]
    private List<GameObject> m_randAttribute;

    /// <summary>
    /// Star sprites; the first Quality - 1 of them are filled by SetShowData.
    /// </summary>
    [SerializeField]
    private List<UISprite> m_starts;

    [SerializeField]
    private GameObject m_gem;

    /// <summary>
    /// The three gem lists are indexed in parallel by hole (hole_id - 1) in SetStoneInfo.
    /// </summary>
    [SerializeField]
    private List<UISprite> m_gemBacks;

    [SerializeField]
    private List<UISprite> m_gems;

    [SerializeField]
    private List<UILabel> m_gemDescs;

    /// <summary>
    /// Scrolling area that SetShowData snaps back to ScrollViewPos each time the tooltip is filled.
    /// </summary>
    [SerializeField]
    private UIPanel m_ScrollView;

    [SerializeField]
    private UILabel m_Type;

    /// <summary>
    /// Price label; its parent object is the whole price row that gets hidden when SellValue is 0.
    /// </summary>
    [SerializeField]
    private UILabel m_Sell;

    [SerializeField]
    private UILabel m_CantSell;

    [SerializeField]
    private UISprite m_SellType;

    /// <summary>
    /// Only buttons parented under this grid take part in its layout, so hidden buttons are moved
    /// back under this.transform.
    /// </summary>
    [SerializeField]
    private UIGrid m_BtnGrid;

    [SerializeField]
    private GameObject m_SellBtn;

    [SerializeField]
    private GameObject m_RecaverBtn;

    /// <summary>
    /// Expiry row, shown only when the item has a positive ExpireTime.
    /// </summary>
    [SerializeField]
    private GameObject m_TimeDelety;

    [SerializeField]
    private UILabel m_timedeletylabel;

    [SerializeField]
    private UILabel m_startLabel;

    /// <summary>
    /// Two rows for the current and next star level, each with a child named "value".
    /// </summary>
    [SerializeField]
    private List<UILabel> StartAttribute;

    /// <summary>
    /// Shown when the item has no rolled base attributes, so the stats come from static table data.
    /// </summary>
    [SerializeField]
    private GameObject YuLanZi;

    /// <summary>
    /// Guild warehouse row, shown only when the item has an entry in League_wareHouseDef.
    /// </summary>
    [SerializeField]
    private GameObject Guild;

    [SerializeField]
    private UILabel GuildGongLabel;

    [SerializeField]
    private UILabel GuildZiJinLabel;

    [SerializeField]
    private UIGrid grid;
    private int StrongLv;

    /// <summary>
    /// The item being shown; null only through the EquipMent overload when it is given null.
    /// </summary>
    private Item m_CurrentItem;

    /// <summary>
    /// Equipment data used for strengthen level, stars and gems; SetShowData replaces it with a
    /// fresh EquipMent for bag and preview items.
    /// </summary>
    private EquipMent m_curEquipMent;

    /// <summary>
    /// Style saved by CheackType; UseBtnCallBack and SetAttribute branch on it later.
    /// </summary>
    private ShowGoodTipsType m_CurrentStyle;

    /// <summary>
    /// True when the data belongs to another player, so the item's own strengthen and star values
    /// are used instead of the local slot.
    /// </summary>
    private bool m_otherPlayerTips;

    /// <summary>
    /// Set when a comparison tooltip is shown; decides the final position and whether m_compartTips
    /// is hidden.
    /// </summary>
    private bool m_bCompart;

    /// <summary>
    /// Local positions for the panel: EQUIP_POS for worn items, BAG_POS for bag, preview and
    /// comparison display.
    /// </summary>
    private Vector3 EQUIP_POS = new Vector3(-170, -30, -1000);

    private Vector3 BAG_POS = new Vector3(450, -30, -1000);

    /// <summary>
    /// Scroll view rest position that SetShowData restores, together with the spring target, so
    /// each new item starts scrolled to the top.
    /// </summary>
    private Vector3 ScrollViewPos = new Vector3(-210, 4, 0);

    /// <summary>
    /// Language ids indexed by Quality - 1 in the sell and decompose dialogs, so only qualities 1
    /// to 7 map to an entry.
    /// </summary>
    private int[] TipLanguage = new[]
    {
        750001,
        750002,
        750003,
        750004,
        750005,
        750009,
        750010
    };

    public void ShowEquipGoodsTips(ShowGoodTipsType _style, Item _item, bool otherPlayerTips = false)
    {
        // Two lookups: the inner GetEquipMent turns the item's Equipment value into a slot
        // (UseBtnCallBack casts the same call to a part number), and the outer one returns the
        // piece the local player wears in that slot.
        this.m_CurrentItem = _item;
        this.m_curEquipMent = SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMent((SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMent(this.m_CurrentItem.Equipment)));
        m_otherPlayerTips = otherPlayerTips;
        this.CheackType(_style);

    }

    /// <summary>
    /// Shows a tooltip for an equipment slot object directly, taking the item from its m_Item.
    /// </summary>
    public void ShowEquipGoodsTips(ShowGoodTipsType _style, EquipMent ment, bool otherPlayerTips = false)
    {
        if (ment != null)
        {
            this.m_CurrentItem = ment.m_Item;
        }
        else
        {
            this.m_CurrentItem = null;
        }
        this.m_curEquipMent = ment;
        // CheackType must run last because it reads all three fields set above.
        m_otherPlayerTips = otherPlayerTips;
        this.CheackType(_style);

    }

    public void UseBtnCallBack()
    {
        // Package style equips the item from its bag index into its slot; equip style unequips
        // m_CurrentPart; other styles do nothing and leave the tooltip open.
        switch (m_CurrentStyle)
        {
            case ShowGoodTipsType.SHOW_PACKAGE:
                ProtoNetWorkMessage.c2gs_equip_item m_Gs_Equip = new ProtoNetWorkMessage.c2gs_equip_item();
                // The server request carries the bag position of the item and the slot derived
                // from its Equipment value.
                m_Gs_Equip.index = m_CurrentItem.PackagePos;
                m_Gs_Equip.part = (int)SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMent(m_CurrentItem.Equipment);
                SingleInstance<MapServer>.instance.Send(m_Gs_Equip, ProtoNetWorkMessage.GameCode.cmd_c2gs_equip_item);
                SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
                break;
            case ShowGoodTipsType.SHOW_EQUIP:
                ProtoNetWorkMessage.c2gs_unequip_item m_UnGs_Equip = new ProtoNetWorkMessage.c2gs_unequip_item();
                // The part comes from the equipment manager's current part, not from
                // m_CurrentItem.
                m_UnGs_Equip.part = (int)SingleInstance<GameGlobalData>.instance.playerData.m_equips.m_CurrentPart;
                SingleInstance<MapServer>.instance.Send(m_UnGs_Equip, ProtoNetWorkMessage.GameCode.cmd_c2gs_unequip_item);
                SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
                break;
            default:
                break;
        }


    }

    public void ShowBtnCallBack()
    {
        // Closes the tooltip and character screen, opens the social panel on its chat tab with the
        // item inserted, then links the social panel to the character screen through PushRelevan.
        SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
        SingleInstance<UIManager>.instance.CloseUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);
        var chat = SingleInstance<UIManager>.instance.OpenUI<UISocialSystem>(PanelShowStyle.Nomal);

        chat.WillShow(SocialSystem_Type.Chat);

        chat.SetInsertItem(m_CurrentItem);

        SingleInstance<UIManager>.instance.PushRelevan<UISocialSystem,UIMainCharacter>();
    }

    public void SellBtnCallBack()
    {
        // Nothing happens without an item; otherwise a confirmation dialog opens and the request
        // is only sent from its second button.
        if (m_CurrentItem != null)
        {
            // Extra hint line picked by quality; for example Quality 3 reads TipLanguage[2].
            string name = SingleInstance<Helpers>.instance.GetLanguageString(TipLanguage[m_CurrentItem.Quality - 1]);
            // The dialog text names the item, coloured by quality, with its full stack count as
            // "name*count", followed by the quality hint line; the first button (70002) only
            // closes the dialog.
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.CommonCentence, string.Format(SingleInstance<Helpers>.instance.GetLanguageString(40022) + "{0}*{1}？", SingleInstance<Helpers>.instance.GetStringByQuality(m_CurrentItem.Name, m_CurrentItem.Quality), m_CurrentItem.number) + "\n" + name, SingleInstance<Helpers>.instance.GetLanguageString(70002), () =>
            {
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
            }, SingleInstance<Helpers>.instance.GetLanguageString(70001), () =>
            {
                // The lambda reads m_CurrentItem when the button is pressed, so it sells whatever
                // item is current at that moment.
                ProtoNetWorkMessage.c2gs_bag_sell_items m_Gs_Bag_Sell_Items = new ProtoNetWorkMessage.c2gs_bag_sell_items();
                ProtoNetWorkMessage.sell_item_info m_CurrentSellItem = new ProtoNetWorkMessage.sell_item_info();
                m_CurrentSellItem.index = m_CurrentItem.PackagePos;
                // The whole stack is sold, not a single unit.
                m_CurrentSellItem.num = m_CurrentItem.number;
                m_Gs_Bag_Sell_Items.sell_infos.Add(m_CurrentSellItem);
                SingleInstance<MapServer>.instance.Send(m_Gs_Bag_Sell_Items, ProtoNetWorkMessage.GameCode.cmd_c2gs_bag_sell_items);
                SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>();
                SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
            });
        }
    }

    public void RecaverBtnCallBack()
    {
        // Same confirmation flow as selling, but the confirm button sends a decompose request for
        // the single bag position.
        string name = SingleInstance<Helpers>.instance.GetLanguageString(TipLanguage[m_CurrentItem.Quality - 1]);
        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(
        HintType.CommonCentence, string.Format(Helpers.Language(901055), string.Format("{0}*{1}", SingleInstance<Helpers>.instance.GetStringByQuality(m_CurrentItem.Name, m_CurrentItem.Quality), m_CurrentItem.number)) + "\n" + name, Helpers.Language(70002),
        () =>
        {
            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
        }, Helpers.Language(70001), () =>
        {
            ProtoNetWorkMessage.c2gs_equip_decompose m_equipRecover = new ProtoNetWorkMessage.c2gs_equip_decompose();
            m_equipRecover.index.Add(m_CurrentItem.PackagePos);
            SingleInstance<MapServer>.instance.Send(m_equipRecover, ProtoNetWorkMessage.GameCode.cmd_c2gs_equip_decompose);
            SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>();
            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>();
        });
    }

    public void CloseBtnCallBack()
    {
        SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>();
    }

    private void SetShowData(ShowGoodTipsType type)
    {
        // Without an item nothing is filled.
        if (m_CurrentItem == null) return;
        
        // Bag and preview items, and any item whose Equipment value is 10, show no strengthen
        // level and use a new EquipMent built from the Equipment value, so later star and gem
        // reads do not come from the piece the player wears.
        if (type == ShowGoodTipsType.SHOW_PACKAGE || type == ShowGoodTipsType.SHOW_OTHER || m_CurrentItem.Equipment.Equals(10))
        {
            m_intensify.gameObject.SetActive(false);
            if (m_CurrentItem.Equipment.Equals(10))
            {
                m_startLabel.text = string.Empty;
            }
            m_curEquipMent = new EquipMent(m_CurrentItem.Equipment);
        }
        else
        {
            m_intensify.gameObject.SetActive(true);
            // For another player's piece the level comes from the item; for the local player's
            // worn piece it comes from the slot data.
            if (m_otherPlayerTips)
            {
                m_intensify.text = "+" + m_CurrentItem.StrongLevel;
            }
            else
            {
                m_intensify.text = "+" + m_curEquipMent.m_curStrongLv;
            }
        }

        if (grid)
        {
            // Requests a relayout of the content grid on its next update.
            grid.repositionNow = true;
        }
        SingleInstance<Helpers>.instance.GetStringByQuality(m_CurrentItem.Name, m_CurrentItem.Quality, m_name);

        m_icon.spriteName = m_CurrentItem.Icon;

        m_qua.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(m_CurrentItem.Quality);

        // Fills stars below Quality - 1; for example Quality 4 fills stars 0, 1 and 2 and empties
        // the rest.
        for (int i = 0; i < m_starts.Count; i++)
        {
            if (m_CurrentItem.Quality - 1 > i)
            {
                m_starts[i].fillAmount = 1;
            }
            else
            {
                m_starts[i].fillAmount = 0;
            }
        }

        // Star line uses the slot's star data, shown as EquipQuality + 1; for another player's
        // piece the item's own values replace it below.
        m_startLabel.text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), (m_curEquipMent.EquipQuality + 1), (m_curEquipMent.EquipStart));
        if (m_CurrentStyle == ShowGoodTipsType.SHOW_EQUIP && !m_otherPlayerTips)
        {
            m_startLabel.text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), (m_curEquipMent.EquipQuality + 1), (m_curEquipMent.EquipStart));
        }
        else if (m_otherPlayerTips)
        {
            m_startLabel.text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), (m_CurrentItem.EquipQuality + 1), (m_CurrentItem.EquipStart));
        }

        m_qua.MakePixelPerfect();

        // Both markers are hidden first so values from a previously shown item do not stay
        // visible.
        m_isEquip.SetActive(false);
        m_luck.SetActive(false);
        if (m_CurrentItem.LuckValue > 0 && m_CurrentItem.Equipment == 1)
        {
            m_luck.SetActive(true);
            m_luckyValue.text = "+" + m_CurrentItem.LuckValue.ToString();
        }
        m_bind.SetActive(false);
        if (m_CurrentItem.Bind.Equals(1))
        {
            m_bind.SetActive(true);
        }
        m_curValue.text = SingleInstance<Helpers>.instance.GetOccupationString(m_CurrentItem.UseCareer);
        // Career text is grey when the item fits the main character's career or any career (0),
        // red otherwise.
        if (m_CurrentItem.UseCareer.Equals(MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_career) || m_CurrentItem.UseCareer.Equals(0))
        {
            m_curValue.color = new Color(226 / 255f, 226 / 255f, 226 / 255f);
        }
        else
        {
            m_curValue.color = Color.red;
        }
        m_durableValue.text = (m_CurrentItem.Fighting).ToString();
        m_levelValue.text = m_CurrentItem.EquipLevel.ToString();
        // Level text is grey when the main character's level reaches EquipLevel, red when it is
        // above it.
        if (m_CurrentItem.EquipLevel <= MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_level)
        {
            m_levelValue.color = new Color(226 / 255f, 226 / 255f, 226 / 255f);
        }
        else
        {
            m_levelValue.color = Color.red;
        }
        // SellValue 0 hides the whole price row and shows the "cannot sell" label instead.
        if (m_CurrentItem.SellValue.Equals(0))
        {
            m_Sell.transform.parent.gameObject.SetActive(false);
            m_CantSell.gameObject.SetActive(true);
        }
        else
        {
            m_Sell.transform.parent.gameObject.SetActive(true);
            m_CantSell.gameObject.SetActive(false);
            m_Sell.text = m_CurrentItem.SellValue .ToString();
            // SellType 2 picks one currency icon drawn at 0.8 scale; any other type picks the
            // other icon at full scale, so the icon is resized after MakePixelPerfect.
            if (m_CurrentItem.SellType == 2)
            {
                m_SellType.spriteName = "1icon_yuanbao";
                m_SellType.MakePixelPerfect();
                m_SellType.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            }
            else
            {
                m_SellType.spriteName = "1icon_jingbi";
                m_SellType.MakePixelPerfect();
                m_SellType.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }

        // The item id is looked up in the guild warehouse table; a match shows its m_get and
        // m_recover values.
        League_wareHouseDef temps = SingleInstance<League_wareHouseDefManager>.instance.GetDataByID(m_CurrentItem.ItemID);
        if (temps != null)
        {
            Guild.SetActive(true);
            GuildGongLabel.text = temps.m_get.ToString();
            GuildZiJinLabel.text = temps.m_recover.ToString();
        }
        else
        {
            Guild.SetActive(false);
        }
        // SetAttribute runs before SetStoneInfo; both read m_curEquipMent as chosen above.
        this.SetAttribute();
        this.SetStoneInfo();
        this.m_ScrollView.transform.localPosition = ScrollViewPos;
        this.m_ScrollView.clipOffset = Vector2.zero;
        // The spring target is reset too, otherwise a running SpringPanel would move the view back
        // toward its old target.
        var spring = this.m_ScrollView.GetComponent<SpringPanel>();
        if (spring != null)
        {
            spring.target = ScrollViewPos;
        }
        // Turning the scroll view off and on again makes its components re-run their enable logic
        // with the new content and position.
        this.m_ScrollView.gameObject.SetActive(false);
        this.m_ScrollView.gameObject.SetActive(true);

    }

    private void CheackType(ShowGoodTipsType _style)
    {
        // Every button, the consumable panel, the comparison flag, the expiry row and the preview
        // marker are reset first, so each branch below only turns on what it needs.
        this.m_CurrentStyle = _style;
        m_useBtn.SetActive(false);
        m_showBtn.SetActive(false);
        m_SellBtn.SetActive(false);
        m_RecaverBtn.SetActive(false);

        this.m_otherTips.gameObject.SetActive(false);

        m_bCompart = false;

        m_TimeDelety.SetActive(false);

        YuLanZi.SetActive(false);

        // Remaining seconds = ExpireTime minus the current Unix timestamp, clamped at 0; for
        // example an ExpireTime 3600 seconds ahead shows one hour, and an already passed time
        // shows 0.
        if (m_CurrentItem.ExpireTime > 0)
        {
            m_TimeDelety.SetActive(true);
            System.DateTime dt = System.DateTime.Now;
            int time = m_CurrentItem.ExpireTime - (int)TimeUtility.ToTimestamp(dt);
            time = time <= 0 ? 0 : time;
            m_timedeletylabel.text = TimeUtility.TimeToChineseString(time);
        }

        switch (_style)
        {
            // Comparison style only sets the flag; the final block then moves the panel to BAG_POS
            // and leaves m_compartTips as it is.
            case ShowGoodTipsType.SHOW_COMPER:
                {
                    m_bCompart = true;
                    break;
                }
            case ShowGoodTipsType.SHOW_PACKAGE:
                {
                    if (m_CurrentItem.GetItemType == ITEM_TYPE.EQUIP_ITEM)
                    {
                        m_gem.SetActive(true);
                        // Looks up the piece worn in this item's slot; an empty slot (m_Item null)
                        // means no comparison tooltip.
                        EquipMent equip = SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMent(SingleInstance<GameGlobalData>.instance.playerData.m_equips.GetEquipMent(m_CurrentItem.Equipment));
                        if (equip.m_Item == null)
                        {
                            m_bCompart = false;
                        }
                        else
                        {
                            m_bCompart = true;
                            m_compartTips.ShowTips(equip);
                        }

                        m_useBtn.SetActive(true);
                        m_RecaverBtn.SetActive(true);
                        m_showBtn.SetActive(true);
                        // Each button is first parked under this panel, then the visible ones are
                        // moved into m_BtnGrid, which sets which of them the grid lays out.
                        m_RecaverBtn.transform.parent = this.transform;
                        m_useBtn.transform.parent = this.transform;
                        m_showBtn.transform.parent = this.transform;
                        m_showBtn.transform.parent = m_BtnGrid.transform;
                        m_RecaverBtn.transform.parent = m_BtnGrid.transform;

                        // The sell button is only placed in the grid and shown when the item has a
                        // sell value.
                        if (m_CurrentItem.SellValue.Equals(0))
                        {
                            m_SellBtn.transform.parent = this.transform;
                            m_SellBtn.SetActive(false);
                        }
                        else
                        {
                            m_SellBtn.transform.parent = m_BtnGrid.transform;
                            m_SellBtn.SetActive(true);
                        }
                        m_useBtn.transform.parent = m_BtnGrid.transform;
                        m_equipValue.text = SingleInstance<Helpers>.instance.GetLanguageString(800011);
                        // Called with SHOW_PACKAGE explicitly, so SetShowData takes the bag branch
                        // and does not show the worn strengthen level.
                        this.SetShowData(ShowGoodTipsType.SHOW_PACKAGE);
                        this.gameObject.SetActive(true);
                        m_BtnGrid.repositionNow = true;
                    }
                    else if (m_CurrentItem.GetItemType == ITEM_TYPE.DRUG_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.CHEST_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.TASK_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.EXPEND_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.GEM_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.COIN_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.VALUE_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.NORMAL_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.SUMMON_ITEM)
                    {
                        // Consumables and other stackable types use the OtherGoodsTips panel; this
                        // panel is hidden at the end of the branch.
                        this.m_otherTips.SetShowState(false); 
                        m_otherTips.JoinOne.SetActive(false);
                        m_otherTips.JoinTwo.SetActive(false);
                        m_otherTips.JoinOne.transform.parent = m_otherTips.transform;
                        m_otherTips.JoinTwo.transform.parent = m_otherTips.transform;
                        // CanQuickUse 1 shows JoinOne; JoinTwo is moved into the grid too but
                        // stays hidden.
                        if (m_CurrentItem.CanQuickUse.Equals(1))
                        {
                            m_otherTips.JoinOne.SetActive(true); 
                            m_otherTips.JoinOne.transform.parent = m_otherTips.BtnGrid.transform;
                            m_otherTips.JoinTwo.transform.parent = m_otherTips.BtnGrid.transform;
                        }

                        m_otherTips.ShowBtn.SetActive(false);
                        m_otherTips.ShowBtn.transform.parent = m_otherTips.transform;
                        if (m_CurrentItem.CanShow.Equals(1))
                        {
                            m_otherTips.ShowBtn.SetActive(true);
                            m_otherTips.ShowBtn.transform.parent = m_otherTips.BtnGrid.transform;
                        }

                        m_otherTips.SellBtn.SetActive(false);
                        m_otherTips.SellBtn.transform.parent = m_otherTips.transform;
                        if (!m_CurrentItem.SellValue.Equals(0))
                        {
                            m_otherTips.SellBtn.SetActive(true);
                            m_otherTips.SellBtn.transform.parent = m_otherTips.BtnGrid.transform;
                        }

                        // IfUse 1 shows the use button; the use-ten button also needs a stack
                        // limit above 1, a chest or normal item, and a detailtype other than 14.
                        if (m_CurrentItem.IfUse.Equals(1))
                        {
                            if ((m_CurrentItem.Overlaycnt > 1))
                            {
                                if(m_CurrentItem.GetItemType == ITEM_TYPE.CHEST_ITEM||
                                    m_CurrentItem.GetItemType == ITEM_TYPE.NORMAL_ITEM)
                                {
                                    if (!m_CurrentItem.detailtype.Equals(14))
                                    {
                                        m_otherTips.UseTenBtn.SetActive(true);
                                        m_otherTips.UseTenBtn.transform.parent = m_otherTips.BtnGrid.transform;
                                    }
                                    else
                                    {
                                        m_otherTips.UseTenBtn.SetActive(false);
                                        m_otherTips.UseTenBtn.transform.parent = m_otherTips.transform;
                                    }
                                }
                                else
                                {
                                    m_otherTips.UseTenBtn.SetActive(false);
                                    m_otherTips.UseTenBtn.transform.parent = m_otherTips.transform;
                                }
                                
                            }
                            else
                            {
                                m_otherTips.UseTenBtn.SetActive(false);
                                m_otherTips.UseTenBtn.transform.parent = m_otherTips.transform;
                            }
                            
                            m_otherTips.UseBtn.transform.parent = m_otherTips.BtnGrid.transform;
                            m_otherTips.UseBtn.SetActive(true);
                        }
                        else
                        {
                            m_otherTips.UseBtn.SetActive(false);
                            m_otherTips.UseTenBtn.SetActive(false);
                            m_otherTips.UseBtn.transform.parent = m_otherTips.transform;
                            m_otherTips.UseTenBtn.transform.parent = m_otherTips.transform;
                        }
                        
                        // The consumable panel is filled after its buttons are arranged, then its
                        // grid is told to relayout.
                        m_otherTips.ShowTips(m_CurrentItem);
                        m_otherTips.BtnGrid.repositionNow = true;
                        this.gameObject.SetActive(false);
                    }
                    else
                    {
                        // Item types not listed above are shown in this panel with use, show and,
                        // if sellable, sell buttons but no decompose button.
                        if (m_CurrentItem.Equipment.Equals(10))
                        {
                            m_gem.SetActive(false);
                        }
                        if (m_CurrentItem.SellValue.Equals(0))
                        {
                            m_SellBtn.transform.parent = this.transform;
                            m_SellBtn.SetActive(false);
                        }
                        else
                        {
                            m_SellBtn.transform.parent = m_BtnGrid.transform;
                            m_SellBtn.SetActive(true);
                        }
                        m_RecaverBtn.SetActive(false);
                        m_RecaverBtn.transform.parent = this.transform;
                        m_useBtn.SetActive(true);
                        m_showBtn.SetActive(true);
                        m_equipValue.text = SingleInstance<Helpers>.instance.GetLanguageString(800011);
                        this.gameObject.SetActive(true);
                        m_BtnGrid.repositionNow = true;
                        this.SetShowData(ShowGoodTipsType.SHOW_PACKAGE);
                    }
                    // Every bag display ends at BAG_POS, whichever panel was used.
                    this.transform.localPosition = BAG_POS;
                    break;
                }
            case ShowGoodTipsType.SHOW_EQUIP:
                {
                    m_gem.SetActive(true);
                    if (m_CurrentItem.Equipment.Equals(10))
                    {
                        m_gem.SetActive(false);
                    }
                    // Worn items cannot be sold or decomposed here, and another player's piece
                    // also gets no use or show button.
                    m_RecaverBtn.SetActive(false);
                    m_RecaverBtn.transform.parent = this.transform;
                    m_SellBtn.transform.parent = this.transform;
                    m_SellBtn.SetActive(false);
                    m_useBtn.SetActive(!m_otherPlayerTips);
                    m_showBtn.SetActive(!m_otherPlayerTips);
                    this.transform.localPosition = EQUIP_POS;
                    m_equipValue.text = SingleInstance<Helpers>.instance.GetLanguageString(800012);
                    m_isEquip.SetActive(true);
                    this.gameObject.SetActive(true);
                    // SetShowData reads m_otherPlayerTips through SetAttribute before the flag is
                    // cleared on the next line.
                    this.SetShowData(ShowGoodTipsType.SHOW_EQUIP); 
                    m_otherPlayerTips = false;
                    m_BtnGrid.repositionNow = true;
                    break;
                }
            case ShowGoodTipsType.SHOW_OTHER:
                {
                    m_gem.SetActive(true);
                    // Previews of equipment use this panel; the listed consumable types, including
                    // Fashion_Item, use OtherGoodsTips with every button hidden so the preview is
                    // read-only.
                    if (m_CurrentItem.GetItemType == ITEM_TYPE.EQUIP_ITEM)
                    {
                        this.SetShowData(ShowGoodTipsType.SHOW_OTHER);
                        this.gameObject.SetActive(true);
                    }
                    else if (m_CurrentItem.GetItemType == ITEM_TYPE.DRUG_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.CHEST_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.TASK_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.EXPEND_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.GEM_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.COIN_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.VALUE_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.NORMAL_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.SUMMON_ITEM ||
                        m_CurrentItem.GetItemType == ITEM_TYPE.Fashion_Item)
                    {
                        this.m_otherTips.UseBtn.SetActive(false);
                        this.m_otherTips.JoinOne.SetActive(false);
                        this.m_otherTips.JoinTwo.SetActive(false);
                        this.m_otherTips.UseTenBtn.SetActive(false);
                        this.m_otherTips.SellBtn.SetActive(false);
                        this.m_otherTips.ShowBtn.SetActive(false);
                        m_otherTips.ShowTips(m_CurrentItem);
                        this.gameObject.SetActive(false);
                    }
                    else
                    {
                        this.SetShowData(ShowGoodTipsType.SHOW_OTHER);
                        this.gameObject.SetActive(true);
                    }
                    this.transform.localPosition = BAG_POS;
                    break;
                }
        }
        // A comparison display always ends at BAG_POS; otherwise the comparison tooltip is hidden.
        if (m_bCompart == true)
        {
            this.transform.localPosition = BAG_POS;
        }
        else
        {
            m_compartTips.gameObject.SetActive(false);
        }
    }

    private void SetAttribute()
    {
        // All attribute and star rows start hidden so rows left over from a previous item do not
        // show.
        m_baseAttribute.ForEach(x => x.SetActive(false));

        m_randAttribute.ForEach(x => x.SetActive(false));

        StartAttribute.ForEach(x => x.gameObject.SetActive(false));

        List<string> baseAttribute = new List<string>();
        // Each attribute is a "name:value" string that is split on ':' below.
        m_CurrentItem.GetBaseAttribute(ref baseAttribute);

        // No rolled base attributes means the item is shown from table data; for Equipment value
        // 10 the star line is cleared and the star rows stay hidden because of the early return.
        if (baseAttribute.Count <= 0)
        {
            if (m_CurrentItem.Equipment.Equals(10))
            {
                m_startLabel.text = string.Empty;
                return;
            }
            YuLanZi.SetActive(true);
            List<string> tempAttribute = new List<string>();
            m_CurrentItem.GetLocalBaseAttributeList(ref tempAttribute);

            for (int i = 0; i < tempAttribute.Count; i++)
            {
                GameObject STemp1 = m_baseAttribute[i];
                var splitString = tempAttribute[i].Split(':');
                {
                    STemp1.GetComponent<UILabel>().text = splitString[0] + ":";
                    STemp1.transform.FindChild("value").GetComponent<UILabel>().text = splitString[1];
                    STemp1.SetActive(true);
                }
            }

            // Number of random rows = min(Quality, 5) - 1; for example Quality 3 gives 2 rows and
            // Quality 7 gives 4.
            int temp1 = m_CurrentItem.Quality <= 5 ? m_CurrentItem.Quality : 5;

            for (int i = 0; i < temp1 - 1; i++)
            {
                GameObject STemp2 = m_randAttribute[i];
                // m_rand_type holds ';'-separated language ids for names and m_rand_attribute the
                // matching ';'-separated values, read by the same index i.
                string baseNameStr = SingleInstance<EquipattributeDefManager>.instance.GetDataByID(m_CurrentItem.ItemID).m_rand_attribute;
                string attribNameStr = SingleInstance<EquipattributeDefManager>.instance.GetDataByID(m_CurrentItem.ItemID).m_rand_type;
                if (!string.IsNullOrEmpty(attribNameStr))
                {
                    string[] attribNameArry = attribNameStr.Split(';');
                    string[] baseNameArry = baseNameStr.Split(';');
                    // Rows past the end of the type list are hidden; each shown row also sets the
                    // fight label from the table's m_finght.
                    if (i < attribNameArry.Length)
                    {
                        m_durableValue.text = SingleInstance<EquipattributeDefManager>.instance.GetDataByID(m_CurrentItem.ItemID).m_finght.ToString();
                        STemp2.GetComponent<UILabel>().text = string.Format("[66FF00]{0}[-]", Helpers.Language(int.Parse(attribNameArry[i])) + ":");
                        STemp2.transform.FindChild("value").GetComponent<UILabel>().text = SingleInstance<Helpers>.instance.GetStringByQuality(baseNameArry[i], 1);
                        STemp2.SetActive(true);
                    }
                    else
                    {
                        STemp2.SetActive(false);
                    }
                }
                else
                {
                    // With no random types in the table, every random row shows the two
                    // placeholder texts 930142 and 930143.
                    STemp2.GetComponent<UILabel>().text = SingleInstance<Helpers>.instance.GetStringByQuality(SingleInstance<Helpers>.instance.GetLanguageString(930142), 1);
                    STemp2.transform.FindChild("value").GetComponent<UILabel>().text = SingleInstance<Helpers>.instance.GetStringByQuality(SingleInstance<Helpers>.instance.GetLanguageString(930143), 1);
                    STemp2.SetActive(true);
                }
            }

        }
        else
        {
            List<string> itemBaseAttributeTemp = new List<string>();
            List<string> itemRandAttributeTemp = new List<string>();
            // Strengthen bonuses are only read for worn-equipment display, so other styles show
            // base values without a bonus.
            List<string> itemStrongAttributeTemp = new List<string>(); m_CurrentItem.GetBaseAttribute(ref itemBaseAttributeTemp);
            m_CurrentItem.GetRandAttribute(ref itemRandAttributeTemp);
            if (m_CurrentStyle == ShowGoodTipsType.SHOW_EQUIP)
            {
                m_curEquipMent.GetBaseStrongAttribute(ref itemStrongAttributeTemp);
            }
            for (int i = 0; i < itemBaseAttributeTemp.Count; i++)
            {
                GameObject STemp1 = m_baseAttribute[i];
                var splitString = itemBaseAttributeTemp[i].Split(':');
                // The square-bracket codes are NGUI colour tags; for example "Attack:120" with
                // bonus "Attack:15" gives the value "[DEC991]120[-][62B6EB] +(15)[-]".
                STemp1.GetComponent<UILabel>().text = "[DEC991]" + splitString[0] + ":[-]";
                splitString[1] = "[DEC991]" + splitString[1] + "[-]";
                // A bonus is added only when the strengthen list has an entry at the same index as
                // the base attribute.
                if (itemStrongAttributeTemp.Count > i)
                {

                    splitString[1] += string.Format("[62B6EB] +({0})[-]", itemStrongAttributeTemp[i].Split(':')[1]);
                }
                STemp1.transform.FindChild("value").GetComponent<UILabel>().text = splitString[1];
                STemp1.SetActive(true);
            }

            for (int i = 0; i < itemRandAttributeTemp.Count; i++)
            {
                GameObject STemp2 = m_randAttribute[i];
                var splitString = itemRandAttributeTemp[i].Split(':');
                // Random attributes are coloured through GetStringByQuality with quality 1.
                STemp2.GetComponent<UILabel>().text = SingleInstance<Helpers>.instance.GetStringByQuality(splitString[0] + ":", 1);
                STemp2.transform.FindChild("value").GetComponent<UILabel>().text = SingleInstance<Helpers>.instance.GetStringByQuality(splitString[1], 1);
                STemp2.SetActive(true);
            }
        }

        baseAttribute = null;
        List<string> curEquipStart1 = new List<string>();
        List<string> curEquipStart2 = new List<string>();
        // Star rows are read from the slot data for the local player and from the item for another
        // player.
        this.StartAttribute.ForEach(x => x.gameObject.SetActive(true));
        if (!m_otherPlayerTips)
        {
            this.m_curEquipMent.GetEquipStartAttribute(ref curEquipStart1, ref curEquipStart2);
        }
        else
        {
            this.m_CurrentItem.GetEquipStartAttribute(ref curEquipStart1, ref curEquipStart2);
        }
        // Exceptions here are logged rather than thrown, so SetShowData still goes on to
        // SetStoneInfo and the scroll reset.
        try
        {
            if (!m_otherPlayerTips)
            {
                this.StartAttribute[0].text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), (m_curEquipMent.EquipQuality + 1), (m_curEquipMent.EquipStart));
            }
            else
            {
                this.StartAttribute[0].text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), (m_CurrentItem.EquipQuality + 1), (m_CurrentItem.EquipStart));
            }
            // Row 1 shows the next star level: star + 1 below star 10, or, for the local player at
            // star 10, the next quality at star 1; for example EquipQuality 2 at star 10 shows 4
            // and 1.
            if (this.m_curEquipMent.EquipStart != 10)
            {
                if (!m_otherPlayerTips)
                {
                    this.StartAttribute[1].text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), (m_curEquipMent.EquipQuality + 1), (m_curEquipMent.EquipStart + 1));
                }
                else
                {
                    this.StartAttribute[1].text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), (m_CurrentItem.EquipQuality + 1), (m_CurrentItem.EquipStart + 1));
                }
            }
            else
            {
                if (!m_otherPlayerTips)
                {
                    this.StartAttribute[1].text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), (m_curEquipMent.EquipQuality + 1 + 1), (1));
                }
                else
                {
                    this.StartAttribute[1].text = string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950177), (m_CurrentItem.EquipQuality + 1), (m_CurrentItem.EquipStart + 1));
                }
            }
            if (curEquipStart1.Count <= 0)
            {
                this.StartAttribute[0].transform.FindChild("value").GetComponent<UILabel>().text = string.Empty;
            }
            else
            {
                // The first star attribute is shown with ':' replaced by '+', for example
                // "Attack:30" becomes "Attack+30".
                this.StartAttribute[0].transform.FindChild("value").GetComponent<UILabel>().text = curEquipStart1[0].Replace(':', '+');
            }

            if (curEquipStart2.Count <= 0)
            {
                this.StartAttribute[1].transform.FindChild("value").GetComponent<UILabel>().text = string.Empty;
                // With no next-star attribute, the star table entry for the current star is
                // checked, and an m_next_id of 0 shows text 902702 in row 1.
                var dataTemp = SingleInstance<Equip_starDefManager>.instance.GetDataByID(m_curEquipMent.EquipStartID);
                if (dataTemp != null)
                {
                    if (dataTemp.m_next_id.Equals(0))
                    {
                        this.StartAttribute[1].transform.FindChild("value").GetComponent<UILabel>().text = SingleInstance<Helpers>.instance.GetLanguageString(902702);
                    }
                }
            }
            else
            {
                this.StartAttribute[1].transform.FindChild("value").GetComponent<UILabel>().text = curEquipStart2[0].Replace(':', '+');
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError(ex.Message);
        }
    }
    /// <summary>
    /// 设置宝石
    /// </summary>
    private void SetStoneInfo()
    {
        // Gems come from m_curEquipMent, so bag and preview items read the new EquipMent made in
        // SetShowData.
        List<Stone_Item_Info> stoneInfos = this.m_curEquipMent.GetStone_Item_Info;
        int MaxHole = 4;
        // Only the first MaxHole backgrounds are reset to empty holes with a red description, and
        // only when the list has at least MaxHole entries; any others are hidden.
        for (int i = 0; i < m_gemBacks.Count; i++)
        {
            if (m_gemBacks.Count >= MaxHole && i < MaxHole)
            {
                m_gemBacks[i].gameObject.SetActive(true);
                m_gemBacks[i].spriteName = SingleInstance<Helpers>.instance.GetStoneBackNameByType(Item_Stone_Type.NONE);
                m_gems[i].spriteName = string.Empty;
                m_gemDescs[i].text = SingleInstance<Helpers>.instance.GetStoneAttributeByType(Item_Stone_Type.NONE);
                m_gemDescs[i].color = Color.red;
            }
            else
            {
                m_gemBacks[i].gameObject.SetActive(false);
            }
        }

        // hole_id is 1-based, so hole 2 fills index 1; stones with a hole_id above MaxHole are
        // skipped.
        for (int i = 0; i < stoneInfos.Count; i++)
        {
            if (stoneInfos[i].hole_id <= MaxHole)
            {
                m_gemBacks[stoneInfos[i].hole_id - 1].spriteName = SingleInstance<Helpers>.instance.GetStoneBackNameByType((Item_Stone_Type)stoneInfos[i].type);
                // A nonzero stone data id means a gem is set, shown with its icon and green
                // description; otherwise the hole stays empty with its type text in grey.
                if (stoneInfos[i].strone_data_id != 0)
                {
                    m_gems[stoneInfos[i].hole_id - 1].spriteName = stoneInfos[i].icon;
                    m_gemDescs[stoneInfos[i].hole_id - 1].text = stoneInfos[i].desc;
                    m_gemDescs[stoneInfos[i].hole_id - 1].color = new Color(9 / 255f, 225 / 255f, 39 / 255f);
                }
                else
                {
                    m_gems[stoneInfos[i].hole_id - 1].spriteName = string.Empty;
                    m_gemDescs[stoneInfos[i].hole_id - 1].text = SingleInstance<Helpers>.instance.GetStoneAttributeByType((Item_Stone_Type)stoneInfos[i].type);
                    m_gemDescs[stoneInfos[i].hole_id - 1].color = new Color(226 / 255f, 226 / 255f, 226 / 255f);
                }
            }
        }

    }
}
