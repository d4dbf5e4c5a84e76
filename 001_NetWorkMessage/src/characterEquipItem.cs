/*
 * Drives one inventory slot. It shows an item's icon, stack count, quality frame, bind marker,
 * career mask and a marker comparing it with equipped gear, or a locked state that offers to buy
 * more slots. Clicks are routed by the package mode stored in Helpers.instance.CURRENT_PACKAGELEFT
 * to tips, chat, auction, warehouse or turn-in handling, and drags and presses are forwarded as
 * events. SetData and RemoveData must be paired, since SetData adds a collider and icon handlers
 * that RemoveData tears down.
 */
using UnityEngine;
using ProtoNetWorkMessage;

public class characterEquipItem : MonoBehaviour
{

    #region serializefield
    [SerializeField]
    UISprite m_back;
    [SerializeField]
    UISprite m_icon;
    [SerializeField]
    UISprite m_cat;
    [SerializeField]
    UILabel m_num;
    [SerializeField]
    UISprite m_qua;
    [SerializeField]
    UISprite m_mark;//装备标识
    [SerializeField]
    GameObject m_bind;//绑定标识
    [SerializeField]
    GameObject m_differMask;//不是同职业的装备背景加的灰色遮罩
    [SerializeField]
    GameObject m_reminder;
    #endregion
    /// <summary>
    /// Starts locked; Lock sets it, and RemoveEvent reads it to decide whether to drop the UnLock
    /// click handler.
    /// </summary>
    bool b_lock = true;//是否锁上
    /// <summary>
    /// Collider added to the icon by RegisterEvent; while it exists, the icon handlers are already
    /// subscribed.
    /// </summary>
    BoxCollider m_box = null;
    public Item m_CurrentItem = null;

    void Awake()
    {
        m_num.text = string.Empty;
    }
    void OnEnable()
    {
        // Drag and press are bound on the slot root here and unbound in OnDisable, keeping these
        // bindings balanced across enable and disable cycles; the icon gets its own bindings in
        // RegisterEvent.
        UIEventListener.Get(gameObject).onDrag += ItemDragCallBackHandler;
        UIEventListener.Get(gameObject).onPress += ItemPressCallBackHandler;
    }

    void OnDisable()
    {
        UIEventListener.Get(gameObject).onDrag -= ItemDragCallBackHandler;
        UIEventListener.Get(gameObject).onPress -= ItemPressCallBackHandler;
    }
    public void Lock(bool _lock)
    {
        b_lock = _lock;
        // A locked slot shows the "fra_gezisuo" sprite at its native size and hides the reminder;
        // unlocking only clears the icon sprite.
        if (_lock)
        {
            m_icon.spriteName = "fra_gezisuo";
            m_icon.MakePixelPerfect();
            if (m_reminder)
            {
                m_reminder.SetActive(false);
            }
        }
        else
        {
            m_icon.spriteName = string.Empty;
        }

        // Clicks on the slot root reach UnLock only while the slot is locked.
        if (b_lock)
        {
            UIEventListener.Get(gameObject).onClick += UnLock;
        }
        else
        {
            UIEventListener.Get(gameObject).onClick -= UnLock;
        }
    }
    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="item">装备</param>
    public void SetData(Item item)
    {
        // The item reference is kept for the click handler, which acts on whatever SetData stored
        // last.
        m_CurrentItem = item;
        m_icon.spriteName = m_CurrentItem.Icon;
        m_icon.MakePixelPerfect();
        //装备可以设置提示小sp
        m_mark.gameObject.SetActive(false);
        // The compare marker is hidden first and turned back on only by SetEquipMark, so
        // non-equipment items do not show it.
        if (item.GetItemType == ITEM_TYPE.EQUIP_ITEM)
        {
            SetEquipMark(item);
        }
        //设置不同职业的穿戴时的遮罩
        DifferCareerItem(item);

        // SetNum leaves the count blank for 1 or less; for example, 3 shows "3" and 1 shows
        // nothing.
        SetNum(m_CurrentItem.number);
        SetQuality(m_CurrentItem.Quality);
        //判断物品是否绑定（绑定为1）
        if (item.Bind.Equals(1))
        {
            m_bind.SetActive(true);
        }
        else
        {
            m_bind.SetActive(false);
        }
        RegisterEvent();

        m_icon.autoResizeBoxCollider = true;
        //onlyForGuide
        if (m_reminder != null)
        {
            m_reminder.SetActive(item.GetItemType == ITEM_TYPE.CHEST_ITEM);
        }
    }
    /// <summary>
    /// Returns every visual to empty and drops the item and the icon handlers, so the icon ignores
    /// clicks until the next SetData.
    /// </summary>
    public void RemoveData()
    {
        m_icon.spriteName = string.Empty;
        m_num.text = string.Empty;
        m_qua.gameObject.SetActive(false);
        m_mark.gameObject.SetActive(false);
        m_bind.SetActive(false);
        if (m_differMask != null)
        {
            m_differMask.SetActive(false);
        }
        m_CurrentItem = null;
        RemoveEvent();
        if (m_reminder != null)
        {
            m_reminder.SetActive(false);
        }
    }

    //设置装备小sp标识
    void SetEquipMark(Item item)
    {
        // The marker appears only for items that the player's career, or any career, can use.
        if (item.UseCareer == GameGlobalData.instance.playerData.m_info.m_career || item.UseCareer == (int)EquipCarrerEnum.EquipCarrerAny)
        {
            // The default sprite is "icon_sheng". The switch replaces it with "icon_jiang" when
            // the item's Fighting is below the equipped comparison, or with a blank when they are
            // equal. It stays when the item is higher or when there is nothing to compare against.
            m_mark.spriteName = "icon_sheng";
            EquipMent[] equips = GameGlobalData.instance.playerData.m_equips.m_equips;
            Item e = GameGlobalData.instance.playerData.m_equips.GetEquipMentItem(item.Equipment);
            switch (item.Equipment)
            {
                case (int)EquipType.EquipType_Ring:
                    {
                        // Rings are compared against slots 3 and 8, and both must be filled. For
                        // example, equipped rings at 120 and 90 with an item at 100 give a
                        // difference of 10 against the 90 ring, so "icon_sheng" stays.
                        if (equips[3].m_Item == null || equips[8].m_Item == null)
                            break;
                        // The item is compared with the weaker of the two equipped rings.
                        var weakRing = equips[3].m_Item.Fighting > equips[8].m_Item.Fighting ? equips[8].m_Item : equips[3].m_Item;
                        if (item.Fighting - weakRing.Fighting < 0)
                        {
                            m_mark.spriteName = "icon_jiang";
                        }
                        else if (item.Fighting - weakRing.Fighting == 0)
                        {
                            m_mark.spriteName = string.Empty;
                        }
                    }
                    break;
                case (int)EquipType.EquipType_Bangle:
                    {
                        // Bangles follow the same rule against slots 4 and 7.
                        if (equips[4].m_Item == null || equips[7].m_Item == null)
                            break;
                        var weakBangle = equips[4].m_Item.Fighting > equips[7].m_Item.Fighting ? equips[7].m_Item : equips[4].m_Item;
                        if (item.Fighting - weakBangle.Fighting < 0)//战斗力小于佩戴中装备
                        {
                            m_mark.spriteName = "icon_jiang";
                        }
                        else if (item.Fighting - weakBangle.Fighting == 0)//战斗力等于佩戴中装备
                        {
                            m_mark.spriteName = string.Empty;
                        }
                    }
                    break;
                default:
                    {
                        // Other equipment is compared with the single item GetEquipMentItem
                        // returns for the item's Equipment value; when that is null, the default
                        // sprite stays.
                        if (e != null && item.Fighting - e.Fighting < 0)
                        {
                            m_mark.spriteName = "icon_jiang";
                        }
                        else if (e != null && item.Fighting - e.Fighting == 0)
                        {
                            m_mark.spriteName = string.Empty;
                        }
                    }
                    break;
            }
            m_mark.gameObject.SetActive(true);
        }
        //宝箱类
        if (m_reminder)
        {
            m_reminder.SetActive(item.GetItemType == ITEM_TYPE.CHEST_ITEM);
        }
    }

    void DifferCareerItem(Item item)
    {
        if (m_differMask == null)
            return;
        // The grey mask covers items for another career unless they are marked for any career.
        if (item.UseCareer != GameGlobalData.instance.playerData.m_info.m_career && item.UseCareer != (int)EquipCarrerEnum.EquipCarrerAny)
        {
            m_differMask.SetActive(true);
        }
        else
        {
            m_differMask.SetActive(false);
        }
        //宝箱类
        if (m_reminder)
        {
            m_reminder.SetActive(item.GetItemType == ITEM_TYPE.CHEST_ITEM);
        }
    }

    void SetNum(int number)
    {
        if (number > 1)
        {
            m_num.text = number.ToString();
        }
        else
        {
            m_num.text = string.Empty;
        }
    }

    void SetQuality(int quality)
    {
        m_qua.gameObject.SetActive(true);
        m_qua.spriteName = Helpers.instance.GetQualityIconName(quality);
    }






    void RegisterEvent()
    {
        // The collider and icon handlers are added only while m_box is null. RemoveEvent destroys
        // the collider, and Unity's equality reports a destroyed component as null, so the next
        // SetData adds them afresh instead of subscribing twice.
        if (m_box == null)
        {
            m_box = m_icon.gameObject.AddComponent<BoxCollider>();
            m_box.size = new Vector3(100, 100, 0);
            m_box.center = Vector3.zero;
			
            UIEventListener.Get(m_icon.gameObject).onClick += ItemCallBackHandler;
            UIEventListener.Get(m_icon.gameObject).onDrag += ItemDragCallBackHandler;
            UIEventListener.Get(m_icon.gameObject).onPress += ItemPressCallBackHandler;
        }
    }
    void RemoveEvent()
    {
        DestroyImmediate(m_box);
        UIEventListener.Get(m_icon.gameObject).onClick -= ItemCallBackHandler;
        UIEventListener.Get(m_icon.gameObject).onDrag -= ItemDragCallBackHandler;
        UIEventListener.Get(m_icon.gameObject).onPress -= ItemPressCallBackHandler;

        if (!b_lock)
        {
            UIEventListener.Get(gameObject).onClick -= UnLock;
        }
    }

    #region callback
    void ItemCallBackHandler(GameObject sender)
    {
        // The action depends on the mode the package panel stored, not on anything the slot holds.
        switch (Helpers.instance.CURRENT_PACKAGELEFT)
        {
            case PackageLeftMenu.Menu_Character:
                {
                    if (m_CurrentItem != null)
                    {
                        UIGoodsTips GoodsTipsPanel = UIManager.instance.OpenUI<UIGoodsTips>();
                        GoodsTipsPanel.ShowGoodsTips(ShowGoodTipsType.SHOW_PACKAGE, m_CurrentItem);
                    }
                }
                break;
            case PackageLeftMenu.Menu_Chat:
                {
                    // Chat mode sends the item to chat and closes the package at once.
                    UIEventManager.instance.OnEvent<Item>(UIEventEnum.Social_Chat_Insert, m_CurrentItem);
                    UIManager.instance.CloseUI<UIPackage>();
                }
                break;
            case PackageLeftMenu.Menu_Auction:
                {
                    #region 解决拍卖行包裹寄售绑定物品BUG
                    //判断是否绑定物品
                    if (m_CurrentItem.Bind == 1)
                    {
                        // Bound items are refused for consignment with language entry 70113,
                        // before any tip opens.
                        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.instance.GetLanguageString(70113));
                        return;//绑定物品不能寄售
                    }
                    #endregion

                    UIGoodsTips GoodsTipsPanel = UIManager.instance.OpenUI<UIGoodsTips>();
                    GoodsTipsPanel.ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, m_CurrentItem);

                    // For unbound items, the tip opens and the auction panel is told the
                    // consignment item changed.
                    UIEventManager.instance.OnEvent<Item>(UIEventEnum.Auction_ConsignmentItemChange, m_CurrentItem);
                }
                break;
            case PackageLeftMenu.Menu_WHouse:
                {
                    if (m_CurrentItem != null)
                    {
                        // Free warehouse space is CurBoxNum minus the stored count. For example,
                        // 40 boxes holding 40 items gives 0, so message 70382 is shown and nothing
                        // is sent.
                        if (Helpers.playerData.m_items.CurBoxNum - Helpers.playerData.m_items.WarehouseItems.Count == 0)
                        {
                            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(70382));
                            return;
                        }
                        else
                        {
                            c2gs_bag_to_warehouse ss = new c2gs_bag_to_warehouse();
                            // The server receives the item's bag position; this code does not
                            // change the bag or warehouse lists itself.
                            ss.index = m_CurrentItem.PackagePos;
                            MapServer.instance.Send(ss, GameCode.cmd_c2gs_bag_to_warehouse);
                        }
                    }
                }
                break;
            case PackageLeftMenu.Menu_TurnItemIn:
                {
                    // Turn-in mode only broadcasts the selection; UIPackage's close handler sends
                    // the matching close event.
                    UITaskBroadcastEvent.instance.OnEvent(TaskBroadcast.TurnItemInSelect, m_CurrentItem);
                }
                break;
            default:  break;
        }
    }

    void ItemDragCallBackHandler(GameObject sender, Vector2 v)
    {
        // Drags and presses are not handled here; they go out as MainPlayerItemDrag and
        // MainPlayerItemPress events carrying the sender.
        UIEventManager.instance.OnEvent<GameObject, Vector2>(UIEventEnum.MainPlayerItemDrag, sender, v);

    }

    void ItemPressCallBackHandler(GameObject sender, bool b)
    {

        UIEventManager.instance.OnEvent<GameObject, bool>(UIEventEnum.MainPlayerItemPress, sender, b);
    }

    void UnLock(GameObject go)
    {
        // Returns without action when the slot shows a quality frame or its icon sprite is empty,
        // so the offer goes ahead only when no quality frame is active and an icon sprite is set,
        // as Lock(true) leaves it.
        if (m_qua != null && m_qua.gameObject.activeInHierarchy || m_icon != null && m_icon.spriteName == string.Empty)
        {
            return;
        }
        //解锁背包
        string unlockTips = LanguageManager.instance.GetValueById(SingleInstance.ConstLanguageDefine.const_language_902301);
        // At or above Helpers.MAX_PACKAGE grids, message 800017 is shown instead of the offer.
        if (GameGlobalData.instance.playerData.m_items.CurGridNum >= Helpers.MAX_PACKAGE)
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.instance.GetLanguageString(800017));
            return;
        }

        // The grid tables are read at index bagnum / 5; for example, 60 grids give bagnum 10 and
        // index 2 for both the shown gold and the shown level.
        int bagnum = GameGlobalData.instance.playerData.m_items.CurGridNum - 50;
        UICommonHint hint = UIManager.instance.OpenUI<UICommonHint>();
        hint.SetHint(HintType.NO_HINT, string.Format(unlockTips, Helpers.instance.openBagGold[bagnum / 5], Helpers.instance.openBagLv[bagnum / 5]), UIHelper.GetCancalWord(), delegate()
        {
            UIManager.instance.CloseUI<UICommonHint>();
        }
            , UIHelper.GetOkWord(), delegate()
            {
                UIManager.instance.CloseUI<UICommonHint>();
                // The confirm handler shows the no-gold notice and stops only when the level is
                // below the table entry and the gold is below m_openGridGold at the same index.
                // Otherwise it sends an empty c2gs_open_bag request, and this code does not change
                // CurGridNum itself.
                if (GameGlobalData.instance.playerData.m_info.m_level < Helpers.instance.openBagLv[bagnum / 5] && GameGlobalData.instance.playerData.m_gold < Helpers.globalVariable.m_openGridGold[bagnum / 5])
                {
                    UIHelper.ShowNoGold();
                    return;
                }
                c2gs_open_bag req = new c2gs_open_bag();
                MapServer.instance.Send(req, GameCode.cmd_c2gs_open_bag);
            }
            );
    }
    #endregion
}
