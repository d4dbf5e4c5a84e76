/*
 * Drives an item detail popup for bag items. ShowTips stores the item and fills in the labels,
 * sprites, expiry countdown and sell price; UI clicks then act on that stored item. The sell, use,
 * quick-slot and batch-use buttons each read m_CurrentItem and pick a path by item type, detail
 * type or item ID. Each path opens a confirmation hint, shows a message, or sends a protocol
 * message to the map server and closes the tips UI. Batch use swaps the sell area for a quantity
 * panel whose input, slider and plus/minus buttons keep m_number within 1 and m_maxNum, and its
 * confirm button sends that count. ShowTips must run before the buttons are used, because the
 * handlers read the item it stores.
 */
using System;
using ProtoNetWorkMessage;
using SingleInstance;
using UnityEngine;

public class OtherGoodsTips : MonoBehaviour
{
    /// <summary>
    /// Filled with the item name coloured by quality through Helpers.GetStringByQuality.
    /// </summary>
    [SerializeField]
    private UILabel m_name;

    [SerializeField]
    private UISprite m_icon;

    [SerializeField]
    private UISprite m_qua;

    [SerializeField]
    private GameObject m_bind;

    [SerializeField]
    private UILabel m_sellValue;

    [SerializeField]
    private UILabel m_desValue;

    [SerializeField]
    private GameObject m_sellBtn;

    [SerializeField]
    private GameObject m_useBtn;

    [SerializeField]
    private UILabel m_level;

    [SerializeField]
    private GameObject m_joinOne;

    [SerializeField]
    private GameObject m_joinTwo;

    [SerializeField]
    private GameObject m_usetenBtn;

    [SerializeField]
    private UILabel m_Type;

    [SerializeField]
    private UILabel m_Sell;

    [SerializeField]
    private UILabel m_CantSell;

    /// <summary>
    /// Currency icon next to the sell price; its sprite and scale depend on the item's SellType.
    /// </summary>
    [SerializeField]
    private UISprite m_SellType;

    [SerializeField]
    private UIGrid m_BtnGrid;

    [SerializeField]
    private GameObject m_ShowBtn;

    [SerializeField]
    private UIPanel m_ScrollViewPanel;

    /// <summary>
    /// Quantity panel for batch use; SetShowState shows it only while the sell area and scroll
    /// panel are hidden.
    /// </summary>
    [SerializeField]
    private GameObject BatchUsePanel;

    [SerializeField]
    private GameObject sell;

    [SerializeField]
    private GameObject m_sureBtn;

    [SerializeField]
    private GameObject m_cancelBtn;

    [SerializeField]
    private GameObject m_addBtn;

    [SerializeField]
    private GameObject m_subBtn;

    [SerializeField]
    private UIInput m_input;

    /// <summary>
    /// Shown only for exp items whose VIP allowance applies, with the remaining allowance in its
    /// text.
    /// </summary>
    [SerializeField]
    private UILabel m_limitLab;

    /// <summary>
    /// Shows how many of the item the bag holds, which can exceed the batch maximum.
    /// </summary>
    [SerializeField]
    private UILabel m_numInBag;

    [SerializeField]
    private UISlider m_slider;

    /// <summary>
    /// Expiry countdown row, active only for items with a positive ExpireTime.
    /// </summary>
    [SerializeField]
    private GameObject m_TimeDelety;

    [SerializeField]
    private UILabel m_timedeletylabel;

    /// <summary>
    /// The item whose details are shown; set only by ShowTips and read by every button handler.
    /// </summary>
    private Item m_CurrentItem;
    /// <summary>
    /// Quantity chosen in the batch panel; NumberChange, AddOnPress and SubOnPress keep it between
    /// 1 and m_maxNum.
    /// </summary>
    private int m_number;
    /// <summary>
    /// Upper bound for the batch quantity: the stack size, or for capped exp items the smaller of
    /// the remaining VIP allowance and the stack size.
    /// </summary>
    private int m_maxNum;
    private bool m_quickAccess;
    /// <summary>
    /// When false, the next NumSliderOnChange call leaves m_number as it is instead of recomputing
    /// it from the slider; that call sets the flag back to true.
    /// </summary>
    private bool b_slider;
    private static Action acr;
    private static Action acs;
    private static Action act;
    private static Action acu;
    private static Action acv;
    private static Action acw;
    private static Action acx;

    private Vector3 CurrentPos = new Vector3(-224f, -303f, 0f);
    private Vector3 RightPos = new Vector3(19f, -303f, 0f);
    /// <summary>
    /// Language IDs indexed by Quality − 1 in SellCallBack. With seven entries, Quality must be 1
    /// to 7; for example, Quality 3 reads 750003.
    /// </summary>
    private int[] TipLanguage =
    {
        750001, 750002, 750003, 750004, 750005, 750009, 750010
    };

    /// <summary>
    /// Local position the scroll panel is returned to each time ShowTips runs.
    /// </summary>
    private Vector3 Panelpos = new Vector3(-371f, 160, 0);
    /// <summary>
    /// Clip offset captured in Awake and restored together with Panelpos.
    /// </summary>
    private Vector2 Paneloff = Vector2.zero;

    private void Awake()
    {
        // Captured here, before any scrolling, so ShowTips can put the view back to the state it
        // had at startup.
        Paneloff = m_ScrollViewPanel.clipOffset;
    }

    private void Start()
    {
        // Each handler added here has a matching removal in OnDestroy; JoinTwo gets no click
        // handler.
        UIEventListener.Get(m_sellBtn).onClick += SellCallBack;
        UIEventListener.Get(m_useBtn).onClick += UseCallBack;
        UIEventListener.Get(m_joinOne).onClick += JoinOneCallBack;
        UIEventListener.Get(m_usetenBtn).onClick += UseTenBtnCallBack;
        UIEventListener.Get(m_addBtn).onClick += AddOnPress;
        UIEventListener.Get(m_subBtn).onClick += SubOnPress;
        UIEventListener.Get(m_sureBtn).onClick += SureBtnCallBack;
        UIEventListener.Get(m_cancelBtn).onClick += CancelBtnCallBack;
    }

    void OnDestroy()
    {
        // Mirrors Start one for one, so the button listeners stop calling into this component once
        // it is destroyed.
        UIEventListener.Get(m_sellBtn).onClick -= SellCallBack;
        UIEventListener.Get(m_useBtn).onClick -= UseCallBack;
        UIEventListener.Get(m_joinOne).onClick -= JoinOneCallBack;
        UIEventListener.Get(m_usetenBtn).onClick -= UseTenBtnCallBack;
        UIEventListener.Get(m_addBtn).onClick -= AddOnPress;
        UIEventListener.Get(m_subBtn).onClick -= SubOnPress;
        UIEventListener.Get(m_sureBtn).onClick -= SureBtnCallBack;
        UIEventListener.Get(m_cancelBtn).onClick -= CancelBtnCallBack;
    }

    public void ShowTips(Item item)
    {
        // Stored before SetShowData, which returns early when the item is null.
        m_CurrentItem = item;
        SetShowData();
        // Position and clip offset are restored together so the content sits where Awake saw it,
        // regardless of how far the last item was scrolled.
        m_ScrollViewPanel.transform.localPosition = Panelpos;
        m_ScrollViewPanel.clipOffset = Paneloff;

        // A SpringPanel left over from an earlier drag would keep moving the panel toward its old
        // target; pointing it at Panelpos stops it from pulling the view away.
        SpringPanel sp = m_ScrollViewPanel.GetComponent<SpringPanel>();
        if (sp != null)
            sp.target = Panelpos;

        gameObject.SetActive(true);
        // Every newly shown item opens in detail/sell mode, never in batch mode.
        SetShowState(false);
    }

    public GameObject UseBtn
    {
        get { return m_useBtn; }
    }

    public GameObject SellBtn
    {
        get { return m_sellBtn; }
    }

    public GameObject JoinOne
    {
        get { return m_joinOne; }
    }

    public GameObject JoinTwo
    {
        get { return m_joinTwo; }
    }

    public GameObject UseTenBtn
    {
        get { return m_usetenBtn; }
    }

    public UIGrid BtnGrid
    {
        get { return m_BtnGrid; }
    }

    public GameObject ShowBtn
    {
        get { return m_ShowBtn; }
    }

    public void SetShowState(bool state)
    {
        // The batch panel and the sell/scroll area are mutually exclusive: true shows only the
        // batch panel, false shows only the other two.
        BatchUsePanel.SetActive(state);
        sell.SetActive(!state);
        m_ScrollViewPanel.gameObject.SetActive(!state);
    }

    private void SetShowData()
    {
        if (m_CurrentItem == null)
        {
            return;
        }
        // Hidden first so an item without expiry does not keep a countdown left from the previous
        // item. The remaining time is ExpireTime minus the current timestamp, clamped at zero:
        // 3600 seconds ahead shows 3600, and an expired item shows 0.
        m_TimeDelety.SetActive(false);
        if (m_CurrentItem.ExpireTime > 0)
        {
            m_TimeDelety.SetActive(true);
            DateTime now = DateTime.Now;
            int time = m_CurrentItem.ExpireTime - (int)TimeUtility.ToTimestamp(now);
            time = (time <= 0) ? 0 : time;
            m_timedeletylabel.text = TimeUtility.TimeToChineseString(time);
        }
        SingleInstance<Helpers>.instance.GetStringByQuality(m_CurrentItem.Name, m_CurrentItem.Quality, m_name);
        // Same reset-then-show pattern: the bind marker appears only when Bind equals 1.
        m_bind.SetActive(false);
        if (m_CurrentItem.Bind.Equals(1))
        {
            m_bind.SetActive(true);
        }

        m_icon.spriteName = m_CurrentItem.Icon;
        m_qua.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(m_CurrentItem.Quality);
        // Resizes the quality frame to the native size of the sprite just assigned.
        m_qua.MakePixelPerfect();
        m_sellValue.text = m_CurrentItem.SellValue.ToString();
        m_desValue.text = m_CurrentItem.Description;
        m_level.text = m_CurrentItem.EquipLevel.ToString();
        m_Type.text = m_CurrentItem.GetItemTypeToString();

        // The level text is white when the main character's level meets the item level, otherwise
        // red; an item level of 40 with a player level of 35 shows red.
        if (m_CurrentItem.EquipLevel <= MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_level)
        {
            m_level.color = Color.white;
        }
        else
        {
            m_level.color = Color.red;
        }

        // A SellValue of 0 marks the item as unsellable: the sell row (the parent of m_Sell) is
        // hidden and the can't-sell label is shown instead.
        if (m_CurrentItem.SellValue.Equals(0))
        {
            m_Sell.transform.parent.gameObject.SetActive(false);
            m_CantSell.gameObject.SetActive(true);
        }
        else
        {
            m_Sell.transform.parent.gameObject.SetActive(true);
            m_CantSell.gameObject.SetActive(false);
            m_Sell.text = m_CurrentItem.SellValue.ToString();
            // SellType 2 selects one currency sprite drawn at 0.8 scale; any other value selects
            // the other sprite at full scale.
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
                m_SellType.transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }

    /// <summary>
    /// Asks for confirmation to sell the whole stack. The hint text combines language string 40022,
    /// the quality-coloured name, the count and the quality warning. Cancel closes only the hint;
    /// confirm sends the sell request and closes both the tips and the hint.
    /// </summary>
    private void SellCallBack(GameObject sender)
    {
        if (m_CurrentItem == null)
            return;

        // Needs Quality between 1 and 7 to stay within TipLanguage.
        string TipInfo = SingleInstance<Helpers>.instance.GetLanguageString(TipLanguage[m_CurrentItem.Quality - 1]);

        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(
                HintType.Item,
                string.Format(SingleInstance<Helpers>.instance.GetLanguageString(40022) + "{0}*{1}？",
                              SingleInstance<Helpers>.instance.GetStringByQuality(m_CurrentItem.Name, m_CurrentItem.Quality, null), m_CurrentItem.number) + "\n" + TipInfo,
                SingleInstance<Helpers>.instance.GetLanguageString(70002),
                () =>
                {
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                },
                SingleInstance<Helpers>.instance.GetLanguageString(70001),
                () =>
                {
                    // The sell request carries the bag slot and the item's full count, so the
                    // whole stack is sold; there is no quantity choice here.
                    c2gs_bag_sell_items item = new c2gs_bag_sell_items();
                    sell_item_info info = new sell_item_info();
                    info.index = m_CurrentItem.PackagePos;
                    info.num = m_CurrentItem.number;
                    item.sell_infos.Add(info);
                    SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_bag_sell_items);
                    SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                });
    }

    /// <summary>
    /// Branches are tested in order and the first match wins; several return early. The item with
    /// ID 80000100 always goes to the rename UI, whatever its other fields are.
    /// </summary>
    private void UseCallBack(GameObject sender)
    {
        if (m_CurrentItem.GetItemType == ITEM_TYPE.NORMAL_ITEM && m_CurrentItem.ItemID == 80000100)
        {
            SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
            SingleInstance<UIManager>.instance.OpenUI<UIChangeName>(PanelShowStyle.Nomal).ShowGoodsTips(m_CurrentItem);
            return;
        }

        // Chest items with detail type 14 are stored in GameGlobalData.OpenRewordSaveItem, and a
        // box-contents request is sent with Param1 as the box data ID instead of a use request.
        if (m_CurrentItem.GetItemType == ITEM_TYPE.CHEST_ITEM && m_CurrentItem.detailtype == 14)
        {
            SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
            SingleInstance<GameGlobalData>.instance.OpenRewordSaveItem = m_CurrentItem;
            c2gs_get_box_items items = new c2gs_get_box_items();
            items.box_data_id = m_CurrentItem.Param1;
            SingleInstance<MapServer>.instance.Send(items, GameCode.cmd_c2gs_get_box_items);
            return;
        }

        // Task items start their task only when EquipLevel is at most Helpers.level; otherwise a
        // message is shown. The tips close in both cases.
        if (m_CurrentItem.GetItemType == ITEM_TYPE.TASK_ITEM)
        {
            if (m_CurrentItem.EquipLevel <= Helpers.level)
            {
                SingleInstance<TaskManager>.instance.UseItemGetTask(m_CurrentItem);
            }
            else
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(800013));
            }
            SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
        }
        else
        {
            // Skill items with detail type 1 close every UI and open the skill panel; nothing is
            // sent to the server.
            if (m_CurrentItem.GetItemType.Equals(ITEM_TYPE.SKIL_ITEM) && m_CurrentItem.detailtype.Equals(1))
            {
                SingleInstance<UIManager>.instance.CloseAllUI();
                SingleInstance<UIManager>.instance.OpenUI<UISkill>(PanelShowStyle.CenterScaleBigNomal);
            }
            else if (m_CurrentItem.GetItemType == ITEM_TYPE.EXPEND_ITEM && m_CurrentItem.detailtype == 2) //药
            {
                // In Tower and TeamTower maps, items that EndlessPurgatoryManager limits are
                // refused with a message and no request is sent; other maps skip this check.
                if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.Tower || SceneHelper.s_currentMapType == CommonEnum.Map_Type.TeamTower) //如果试炼之塔 使用背包里药品
                {
                    if (SingleInstance<EndlessPurgatoryManager>.instance.IsLimitUseProp(m_CurrentItem.ItemID))
                    {
                        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage,
                            string.Format(Helpers.Language(70344),
                                SingleInstance<Helpers>.instance.GetStringByQuality(m_CurrentItem.Name, m_CurrentItem.Quality, null)));
                        return;
                    }
                }
                // Records the bag slot on RightButton, then shields all UI, hides the bottom
                // buttons and closes every UI before sending a use request of type 0 for one item.
                RightButton.g_this.m_packagePos = m_CurrentItem.PackagePos;

                c2gs_use_item item = new c2gs_use_item();
                item.index = m_CurrentItem.PackagePos;
                item.type = 0;
                item.num = 1;
                MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.ShieldAllUI(true);
                MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.bIsBottomFlag = false;
                SingleInstance<UIEventManager>.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, null);
                SingleInstance<UIManager>.instance.CloseAllUI();
                SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_use_item);
            }
            else if (m_CurrentItem.GetItemType == ITEM_TYPE.NORMAL_ITEM &&
                     m_CurrentItem.detailtype == 1)//读条
            {
                SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
                // Closes the tips and runs a 2.5-second progress bar with the item name. The use
                // request for one item is sent only when the callback reports true; a false result
                // sends nothing.
                SingleInstance<CommonProgressControl>.instance.ProgressActive(2.5f, string.Format(SingleInstance<Helpers>.instance.GetLanguageString(800014), m_CurrentItem.Name),
                        (bool state) =>
                        {
                            if (state)
                            {
                                c2gs_use_item item = new c2gs_use_item();
                                item.index = m_CurrentItem.PackagePos;
                                item.num = 1;
                                SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_use_item);
                            }
                        });
            }
            else if (m_CurrentItem.GetItemType == ITEM_TYPE.NORMAL_ITEM && m_CurrentItem.detailtype == 2)//经验
            {
                GlobalVariableDef gdef = SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1);
                // Refused when the player's level equals the server level cap.
                if (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level == SingleInstance<Helpers>.instance.curServerLvLimit)
                {
                    UIHelper.ShowHintOnlyOK(SingleInstance<LanguageManager>.instance.GetValueById(902351));
                    return;
                }
                int id = SingleInstance<VIPHelper>.instance.GetID(SingleInstance<GameGlobalData>.instance.playerData.VipLevel);
                VipDef vipDef = SingleInstance<VipDefManager>.instance.GetDataByID(id);
                string exp_num = vipDef.m_add_exp_item;
                // The VIP row holds one comma-separated use limit per exp item; the item's
                // position in that list is derived from its ID below.
                string[] splits = exp_num.Split(',');
                // Index from the ID: 47100007 gives 1. Any ID below 47100006 is measured from
                // 47100001 instead, so 47100003 gives 2. The same index reads both the VIP limit
                // and m_expballUseCount.
                int x = m_CurrentItem.ItemID - 47100006;
                if (x < 0)
                {
                    x = m_CurrentItem.ItemID - 47100001;
                }
                int max = int.Parse(splits[x]);
                int current = SingleInstance<GameGlobalData>.instance.m_expballUseCount[x];

                // Usable while the count used so far differs from the limit. The hint offers one
                // item and shows addexp * Param1 / 10000 in integer arithmetic; Param1 of 25000
                // shows 2.
                if (max != current)
                {
                    int addexp = 1;
                    string tip = string.Empty;
                    if (m_CurrentItem.Param2 == 1 || m_CurrentItem.Param2 == 3)
                    {
                        tip = SingleInstance<Helpers>.instance.GetLanguageString(40007);
                    }
                    else
                    {
                        tip = SingleInstance<Helpers>.instance.GetLanguageString(27028);
                    }
                    SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(
                               HintType.Item,
                               string.Format(SingleInstance<Helpers>.instance.GetLanguageString(30082),
                               m_CurrentItem.Name, addexp, (addexp * m_CurrentItem.Param1 / 10000).ToString()),
                               SingleInstance<Helpers>.instance.GetLanguageString(70002),
                               () =>
                               {
                                   SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                               },
                               SingleInstance<Helpers>.instance.GetLanguageString(70001),
                               () =>
                               {
                                   SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                                   //申请使用物品
                                   c2gs_use_item item = new c2gs_use_item();
                                   item.index = m_CurrentItem.PackagePos;
                                   item.num = addexp;
                                   SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_use_item);
                                   SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
                               });
                }
                else
                {
                    UIHelper.ShowHintOnlyOK(SingleInstance<LanguageManager>.instance.GetValueById(902341));
                }
            }
            else if (m_CurrentItem.GetItemType == ITEM_TYPE.SUMMON_ITEM)//boss召唤
            {
                // With no summon definition for this item ID, an error is logged and the method
                // returns without closing the tips.
                CallBossDef def = SingleInstance<CallBossDefManager>.instance.GetDataByID(m_CurrentItem.ItemID);
                if (def == null)
                {
                    UnityCommon.DebugTools.DebugHelper.LogError(UnityCommon.DebugTools.DebugTypeEnum.CoreFarme, "策划你少配置了,快去配上 callboss表，ID：" + m_CurrentItem.ItemID, true);
                    return;
                }
                // A nonzero m_mapid restricts use to that map. An m_mapid of 0 allows any map
                // except map 301, which the next check refuses.
                if (def.m_mapid != 0 && SingleInstance<GameGlobalData>.instance.mapData.m_mapID != def.m_mapid)
                {
                    string dest = SingleInstance<LanguageManager>.instance.GetValueById(10162);
                    UIHelper.ShowHintOnlyOK(dest);
                    SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
                    return;
                }
                if (def.m_mapid == 0 && SingleInstance<GameGlobalData>.instance.mapData.m_mapID == 301)//等于0 是就代表存在所有地图返城复活点召唤
                {
                    string dest = SingleInstance<LanguageManager>.instance.GetValueById(10163);
                    UIHelper.ShowHintOnlyOK(dest);
                    SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
                    return;
                }
                MonsterPropertyDef mdef = SingleInstance<MonsterPropertyDefManager>.instance.GetDataByID(def.m_monsterid);
                if (mdef == null)
                {
                    UnityCommon.DebugTools.DebugHelper.LogError(UnityCommon.DebugTools.DebugTypeEnum.CoreFarme, "靠,策划你又少配置了,快去配上 callboss表查找monster，怪物ID：" + def.m_monsterid, true);
                    return;
                }
                string fu;
                // With m_gold at 0 the prompt names only the item and monster; otherwise it also
                // shows the gold and bind-gold costs.
                if (def.m_gold == 0)
                {
                    fu = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(906301), m_CurrentItem.Name, Helpers.Language(mdef.m_monster_name));
                }
                else
                {
                    fu = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(10155), def.m_gold, m_CurrentItem.Name, Helpers.Language(mdef.m_monster_name), def.m_bindgold);
                }
                // The first callback closes the hint and the tips; the second performs the summon
                // checks and sends the use request.
                UIHelper.ShowHintOkCancal(fu, () => { SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal); SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal); },
                () =>
                {
                    // Refused only when both bind gold and gold fall short of their costs; enough
                    // of either currency lets the use go ahead.
                    if (SingleInstance<GameGlobalData>.instance.playerData.m_bindGold < def.m_bindgold && SingleInstance<GameGlobalData>.instance.playerData.m_gold < def.m_gold)
                    {
                        UIHelper.ShowNoGold();
                        return;
                    }
                    SafeAreaXmlConfig safeArea = SingleInstance<GameGlobalData>.instance.mapData.m_mapData.Get<SafeAreaXmlConfig>();
                    if (safeArea != null)
                    {
                        // The character's z is moved into y and z is cleared, so the ground-plane
                        // position is compared against the 2D area rects.
                        Vector3 myPos = MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.m_info.m_pos;
                        myPos.y = myPos.z;
                        myPos.z = 0;
                        bool inSafeArea = false;
                        // Use is refused if any safe-area rect contains the position; a map
                        // without SafeAreaXmlConfig skips the check.
                        foreach (SafeAreaInfo area in safeArea.data)
                        {
                            if (area.m_rect.Contains(myPos))
                            {
                                inSafeArea = true;
                                break;
                            }
                        }
                        if (inSafeArea)
                        {
                            UIHelper.ShowHintOnlyOK(SingleInstance<LanguageManager>.instance.GetValueById(10165));
                            return;
                        }

                    }
                    c2gs_use_item item = new c2gs_use_item();
                    item.index = m_CurrentItem.PackagePos;
                    item.num = 1;
                    SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_use_item);
                    SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
                });
            }
            else if (m_CurrentItem.GetItemType == ITEM_TYPE.EXPEND_ITEM && m_CurrentItem.detailtype == 8)
            {
                // Detail type 8 sends a use request only when the player has a team; the tips
                // close either way.
                if (SingleInstance<TeamManager>.instance.HaveTeam())
                {
                    c2gs_use_item item = new c2gs_use_item();
                    item.index = m_CurrentItem.PackagePos;
                    item.num = 1;
                    SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_use_item);
                }
                else
                {
                    SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(920301));
                }
                SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
            }
            else if (m_CurrentItem.GetItemType == ITEM_TYPE.EXPEND_ITEM && m_CurrentItem.detailtype == 9)  //经验卷轴
            {
                // The allowance is refreshed for the current VIP level first, so expreefNum is
                // current. Remaining uses are expreefNum − ExpScrollUseCount: 5 − 3 gives 2, which
                // is shown and allows use, while 0 or less takes the exhausted path.
                SingleInstance<VIPHelper>.instance.RefExpreelTimes(Helpers.playerData.VipLevel);
                string tip = String.Empty;
                string mBtnStr = String.Empty;
                string goldstr = String.Empty;
                if (SingleInstance<VIPHelper>.instance.expreefNum -
                    SingleInstance<Helpers>.instance.ExpScrollUseCount > 0)
                {
                    tip = string.Format(Helpers.Language(952251), m_CurrentItem.Name,
                        SingleInstance<VIPHelper>.instance.expreefNum -
                        SingleInstance<Helpers>.instance.ExpScrollUseCount);
                    goldstr = Helpers.Language(70001);
                    mBtnStr = Helpers.Language(70002);
                    SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(
                        HintType.Item, tip, mBtnStr,
                        () => { SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal); },
                        goldstr, () =>
                        {
                            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                            c2gs_use_item item = new c2gs_use_item();
                            item.index = m_CurrentItem.PackagePos;
                            item.num = 1;
                            SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_use_item);
                            SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
                        });
                }
                else
                {
                    tip = Helpers.Language(952252);
                    mBtnStr = Helpers.Language(70002);
                    goldstr = Helpers.Language(952357);
                    // When m_jumpUI is not 1, only a message is shown; when it is 1, the hint's
                    // second button closes the hint and opens the recharge UI.
                    if (Helpers.globalVariable.m_jumpUI != 1)
                    {
                        UIHelper.ShowNoGoldNotJump(false, tip);
                    }
                    else
                    {
                        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(
                       HintType.Item, tip, mBtnStr,
                       () => { SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal); },
                       goldstr,
                       () =>
                       {
                           SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                           SingleInstance<Helpers>.instance.OpenRecharge(string.Empty);
                       });
                    }
                }
            }
            else if (m_CurrentItem.GetItemType == ITEM_TYPE.EXPEND_ITEM && m_CurrentItem.ItemID == 20000205)
            {
                // Item 20000205 passes DreamlandManager's own Time to UseDreamVoucher; no use
                // request is sent from here, and the tips stay open.
                SingleInstance<DreamlandManager>.instance.UseDreamVoucher(SingleInstance<DreamlandManager>.instance.Time);
            }
            else if (m_CurrentItem.GetItemType == ITEM_TYPE.EXPEND_ITEM && m_CurrentItem.ItemID == 47000102
                     && SingleInstance<GameGlobalData>.instance.playerData.m_info.m_pkValue <= 0)//使用红名清洗剂道具不成功的回调
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage,
                                                               Helpers.Language(930354));
            }
            else
            {
                // Every other item sends a use request for one item and closes the tips.
                c2gs_use_item item = new c2gs_use_item();
                item.index = m_CurrentItem.PackagePos;
                item.num = 1;
                SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_use_item);
                SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
            }
        }
    }

    private void JoinOneCallBack(GameObject sender)
    {
        // Sets quick slot 1 locally through a UI event, then saves it on the server under index 5.
        // The saved value is the ItemID, not the bag position. Without an item, only a message
        // formatted with 2 is shown.
        if (m_CurrentItem != null)
        {
            //设置快捷栏1的信息
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_SetQuickItem, QuickIndex_Type.QuickIndex1, m_CurrentItem);
            //发送给服务器 存储快捷方式
            c2gs_quick_item_change item = new c2gs_quick_item_change();
            item.index = 5;
            item.value = m_CurrentItem.ItemID;
            SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_quick_item_change);
            SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
        }
        else
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage,
               string.Format(Helpers.Language(902401), 2));
        }
    }

    private void JoinTwoCallBack(GameObject sender)
    {
    }

    /// <summary>
    /// The rename item is handled before anything else, as in UseCallBack. Only chest and normal
    /// items open the batch panel; other types do nothing.
    /// </summary>
    private void UseTenBtnCallBack(GameObject sender)
    {
        if (m_CurrentItem.GetItemType == ITEM_TYPE.NORMAL_ITEM && m_CurrentItem.ItemID == 80000100)
        {
            SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
            SingleInstance<UIManager>.instance.OpenUI<UIChangeName>(PanelShowStyle.Nomal).ShowGoodsTips(m_CurrentItem);
            return;
        }
        if (m_CurrentItem != null)
        {
            if (m_CurrentItem.GetItemType == ITEM_TYPE.CHEST_ITEM || m_CurrentItem.GetItemType == ITEM_TYPE.NORMAL_ITEM)
            {
                m_maxNum = m_CurrentItem.number;
                m_numInBag.text = m_maxNum.ToString();
                // Provisional values for a quantity of one; the end of the method overwrites them
                // so the quantity defaults to the maximum.
                m_slider.value = 1 / (float)m_maxNum;
                m_input.value = "1";

                //经验只能用符合VIP等级
                if (m_CurrentItem.GetItemType == ITEM_TYPE.NORMAL_ITEM && m_CurrentItem.detailtype == 2)
                {
                    GlobalVariableDef gdef = SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1);
                    if (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level == SingleInstance<Helpers>.instance.curServerLvLimit)
                    {
                        UIHelper.ShowHintOnlyOK(SingleInstance<LanguageManager>.instance.GetValueById(902351));
                        return;
                    }
                    int id = SingleInstance<VIPHelper>.instance.GetID(SingleInstance<GameGlobalData>.instance.playerData.VipLevel);
                    VipDef vipDef = SingleInstance<VipDefManager>.instance.GetDataByID(id);
                    string exp_num = vipDef.m_add_exp_item;
                    string[] splits = exp_num.Split(',');
                    // Same index as in UseCallBack, but a negative index means no VIP limit: the
                    // maximum is the whole stack and the limit label is hidden. Otherwise the
                    // maximum is the remaining allowance capped by the stack; a limit of 5 with 2
                    // used and 10 in the bag gives 3.
                    int index = m_CurrentItem.ItemID - 47100006;
                    if (index < 0)
                    {
                        m_maxNum = m_CurrentItem.number;
                        m_numInBag.text = m_maxNum.ToString();
                        m_limitLab.gameObject.SetActive(false);
                    }
                    else
                    {
                        int max = int.Parse(splits[index]);
                        int current = SingleInstance<GameGlobalData>.instance.m_expballUseCount[index];
                        int value = max - current;
                        value = value <= m_CurrentItem.number ? value : m_CurrentItem.number;
                        m_maxNum = value;
                        m_numInBag.text = m_CurrentItem.number.ToString();

                        m_limitLab.gameObject.SetActive(true);
                        m_limitLab.text = string.Format(Helpers.Language(952090), max - current);
                    }
                }
                else
                {
                    m_maxNum = m_CurrentItem.number;
                    m_numInBag.text = m_maxNum.ToString();
                    m_limitLab.gameObject.SetActive(false);
                }

                // Defaults the quantity to m_maxNum with the slider full, then switches to batch
                // mode.
                m_input.label.text = m_maxNum.ToString();
                m_number = m_maxNum;
                m_slider.value = 1;
                SetShowState(true);
            }
        }
    }

    private void SureBtnCallBack(GameObject sender)
    {
        // Repeats UseCallBack's level-cap and allowance checks for exp items, then offers
        // min(stack, m_number).
        if (m_CurrentItem.GetItemType == ITEM_TYPE.NORMAL_ITEM && m_CurrentItem.detailtype == 2)
        {
            GlobalVariableDef gdef = SingleInstance<GlobalVariableDefManager>.instance.GetDataByID(1);
            if (SingleInstance<GameGlobalData>.instance.playerData.m_info.m_level == SingleInstance<Helpers>.instance.curServerLvLimit)
            {
                UIHelper.ShowHintOnlyOK(SingleInstance<LanguageManager>.instance.GetValueById(902351));
                return;
            }
            int id = SingleInstance<VIPHelper>.instance.GetID(SingleInstance<GameGlobalData>.instance.playerData.VipLevel);
            VipDef vipDef = SingleInstance<VipDefManager>.instance.GetDataByID(id);
            string exp_num = vipDef.m_add_exp_item;
            string[] splits = exp_num.Split(',');
            int x = m_CurrentItem.ItemID - 47100006;
            if (x < 0)
            {
                x = m_CurrentItem.ItemID - 47100001;
            }
            int max = int.Parse(splits[x]);
            int current = SingleInstance<GameGlobalData>.instance.m_expballUseCount[x];
            if (max != current)
            {
                int addexp = m_CurrentItem.number < m_number ? m_CurrentItem.number : m_number;
                string tip = string.Empty;
                if (m_CurrentItem.Param2 == 1 || m_CurrentItem.Param2 == 3)
                {
                    tip = SingleInstance<Helpers>.instance.GetLanguageString(40007);
                }
                else
                {
                    tip = SingleInstance<Helpers>.instance.GetLanguageString(27028);
                }
                SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(
                    HintType.Item,
                    string.Format(SingleInstance<Helpers>.instance.GetLanguageString(30082), m_CurrentItem.Name, addexp,
                                  (m_CurrentItem.Param1 / 10000 * addexp).ToString()),
                    SingleInstance<Helpers>.instance.GetLanguageString(70002),
                    () =>
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                    },
                    SingleInstance<Helpers>.instance.GetLanguageString(70001),
                    () =>
                    {
                        SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                        //申请使用物品
                        c2gs_use_item item = new c2gs_use_item();
                        item.index = m_CurrentItem.PackagePos;
                        item.num = addexp;
                        SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_use_item);
                        SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
                    });
            }
            else
            {
                UIHelper.ShowHintOnlyOK(SingleInstance<LanguageManager>.instance.GetValueById(902341));
            }
        }
        else
        {

            // Sends m_number, or the whole stack when the stack is smaller; both branches amount
            // to sending the smaller of the two.
            if (m_CurrentItem.number >= m_number)
            {
                c2gs_use_item item = new c2gs_use_item();
                item.index = m_CurrentItem.PackagePos;
                item.num = m_number;
                SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_use_item);
                SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
            }
            else
            {
                c2gs_use_item item = new c2gs_use_item();
                item.index = m_CurrentItem.PackagePos;
                item.num = m_CurrentItem.number;
                SingleInstance<MapServer>.instance.Send(item, GameCode.cmd_c2gs_use_item);
                SingleInstance<UIManager>.instance.CloseUI<UIGoodsTips>(PanelShowStyle.Nomal);
            }
        }
    }

    private void CancelBtnCallBack(GameObject sender)
    {
        // Returns to detail mode without resetting m_number; the next UseTenBtnCallBack sets it
        // again.
        SetShowState(false);
    }

    /// <summary>
    /// Derives the quantity from the slider by truncation: an m_maxNum of 7 with the slider at 0.5
    /// gives 3. After a plus/minus press, b_slider is false, so that press's value is kept.
    /// </summary>
    public void NumSliderOnChange()
    {
        if (m_CurrentItem != null)
        {
            if (b_slider)
            {
                m_number = (int)(m_maxNum * m_slider.value);
                m_input.value = m_number.ToString();
            }
        }
        b_slider = true;
    }

    public void NumberChange()
    {
        if (m_CurrentItem != null)
        {
            // Non-numeric input parses as 0 and then takes the below-one branch.
            int.TryParse(m_input.value, out m_number);
            m_slider.value = m_number / (float)m_maxNum;
            // Below one, the quantity is reset to 1. Above m_maxNum it is clamped down to it
            // (typing 9 with a maximum of 5 gives 5), or set to "1" when m_maxNum is 0. In both
            // cases the ContinuedOnPress coroutine is stopped by name and m_quickAccess is
            // cleared.
            if (m_number < 1)
            {
                m_input.value = "1";
                m_slider.value = 1 / (float)m_maxNum;
                int.TryParse(m_input.value, out m_number);
                m_quickAccess = false;
                StopCoroutine("ContinuedOnPress");
            }
            else if (m_maxNum < m_number)
            {
                m_input.value = m_maxNum != 0 ? m_maxNum.ToString() : "1";
                m_slider.value = m_maxNum != 0 ? m_maxNum : 1;
                int.TryParse(m_input.value, out m_number);
                m_quickAccess = false;
                StopCoroutine("ContinuedOnPress");
            }
        }
    }

    /// <summary>
    /// Steps the quantity down with a floor of 1, and clears b_slider so the slider's next change
    /// notification does not overwrite this value.
    /// </summary>
    private void SubOnPress(GameObject sender)
    {
        b_slider = false;
        m_number--;
        m_number = m_number <= 1 ? 1 : m_number;
        m_input.value = m_number.ToString();
    }

    /// <summary>
    /// Steps the quantity up, capped at m_maxNum, and clears b_slider for the same reason as
    /// SubOnPress.
    /// </summary>
    private void AddOnPress(GameObject sender)
    {
        b_slider = false;
        m_number++;
        m_number = m_number >= m_maxNum ? m_maxNum : m_number;
        m_input.value = m_number.ToString();
    }
}
