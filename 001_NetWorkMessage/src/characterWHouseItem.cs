/*
 * Shows one warehouse slot, with its item icon, stack count, quality frame and bind marker, or a
 * locked or empty state. Clicking a filled slot asks the server to move that item into the bag,
 * provided the bag still has a free grid. Drag and press on the slot are not handled here but
 * re-raised as global events for a parent panel. Handlers are wired on two objects: on the root
 * while it is enabled, and on the icon from SetData until RemoveData, which also adds and destroys
 * the icon's collider.
 */
using System;
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;

/// <summary>
/// 图标
/// 当前点击的物品
/// </summary>
public class characterWHouseItem : MonoBehaviour
{
    //图标背景
    [SerializeField]
    private UISprite m_back;
    //图标
    [SerializeField]
    private UISprite m_icon;
    //类别
    [SerializeField]
    private UISprite m_cat;

    /// <summary>
    /// Stack count label, cleared in Awake so a fresh slot shows no number.
    /// </summary>
    [SerializeField]
    private UILabel m_num;
    /// <summary>
    /// 标志
    /// </summary>
    [SerializeField]
    private UISprite m_qua;
    /// <summary>
    /// Equipment comparison mark and its text label; SetData hides both, and SetEquipMark sets
    /// them.
    /// </summary>
    [SerializeField]
    private UISprite m_mark;
    [SerializeField]
    private UILabel m_markLab;
    //绑定
    [SerializeField]
    private GameObject m_bind;

    // 是否锁定
    private bool b_lock = true;

    //拖动时的X，Y轴定位取消
    private BoxCollider m_box;
    //当前物品
    public Item m_CurrentItem;

    void Awake()
    {
        m_num.text = string.Empty;
    }

    void OnEnable()
    {
        // These root handlers are added on enable and removed on disable, so repeated activation
        // does not stack them.
        UIEventListener.Get(this.gameObject).onDrag += ItemDragCallBackHandler;
        UIEventListener.Get(this.gameObject).onPress += ItemPressCallBackHandler;
    }

    void OnDisable()
    {
        UIEventListener.Get(this.gameObject).onDrag -= ItemDragCallBackHandler;
        UIEventListener.Get(this.gameObject).onPress -= ItemPressCallBackHandler;
    }

    /// <summary>
    /// 锁定
    /// </summary>
    public void Lock(bool _lock)
    {
        // Locked shows the lock sprite; unlocking clears the icon sprite entirely.
        this.b_lock = _lock;
        if (_lock)
        {
            this.m_icon.spriteName = "fra_gezisuo";
        }
        else
        {
            this.m_icon.spriteName = string.Empty;
        }
    }

    /// <summary>
    /// 设置物品数据
    /// </summary>
    public void SetData(Item item)
    {
        // Stored first, because the steps below read m_CurrentItem.
        this.m_CurrentItem = item;
        //设置显示
        this.m_icon.spriteName = this.m_CurrentItem.Icon;
        // Resizes the sprite to the native size of the new icon.
        this.m_icon.MakePixelPerfect();
        //装备标示（是否装备没装备，等级高还是低）
        m_markLab.text = string.Empty;
        this.m_mark.gameObject.SetActive(false);
        //物品数量
        SetNum(m_CurrentItem.number);
        //设置边框
        SetQuality(m_CurrentItem.Quality);
        //设置绑定    
        if (item.Bind.Equals(1))
        {
            // Only a Bind value of exactly 1 shows the marker; any other value hides it.
            m_bind.SetActive(true);
        }
        else
        {
            this.m_bind.SetActive(false);
        }


        // Adds the collider and icon handlers only when m_box is null, so calling SetData twice
        // does not duplicate them.
        RegisterEvent();

        this.m_icon.autoResizeBoxCollider = true;
    }



    /// <summary>
    /// 清空物品
    /// </summary>
    public void RemoveData()
    {
        m_icon.spriteName = string.Empty;
        m_num.text = string.Empty;
        this.m_qua.gameObject.SetActive(false);
        this.m_mark.gameObject.SetActive(false);
        m_markLab.text = string.Empty;
        this.m_bind.SetActive(false);
        // With the item cleared, a late click finds m_CurrentItem null and does nothing.
        this.m_CurrentItem = null;

        // The collider is destroyed here; Unity's overloaded == then treats m_box as null, so the
        // next SetData adds a fresh one.
        RemoveEvent();
    }

    /// <summary>
    /// 装备标识设置
    /// 比较等
    /// </summary>
    private void SetEquipMark(Item item)
    {
        this.m_markLab.text = string.Empty;
        // A UseCareer of 0 matches any career, and on a mismatch the mark is left as it was.
        if (item.UseCareer == GameGlobalData.instance.playerData.m_info.m_career || item.UseCareer == 0) // 符合职业要求
        {
            // This sprite is the default result: it stays when the item is stronger, or when a
            // slot needed for comparison is empty.
            this.m_mark.spriteName = "icon_sheng";

            EquipMent[] equips = GameGlobalData.instance.playerData.m_equips.m_equips;
            Item playerItem = GameGlobalData.instance.playerData.m_equips.GetEquipMentItem(item.Equipment);

            //安装的特殊位置
            switch (item.Equipment)
            {
                case 8:// 右戒指
                    {
                        // A ring at slot 8 is compared with slots 3 and 8, and the inner break
                        // leaves the switch when either is empty.
                        if (equips[3].m_Item == null || equips[8].m_Item == null)
                        {
                            break;
                        }
                        // The item is compared with the weaker of the two equipped pieces.
                        Item weakRing = equips[3].m_Item.Fighting > equips[8].m_Item.Fighting ? equips[8].m_Item : equips[3].m_Item;
                        // If slot 3 has 500 and slot 8 has 420, the item is compared with 420: at
                        // 400 it gets the lower sprite, at 420 no sprite, and at 450 the default
                        // stays.
                        if (item.Fighting - weakRing.Fighting < 0)
                        {
                            this.m_mark.spriteName = "icon_jiang";
                        }
                        else if (item.Fighting - weakRing.Fighting == 0)
                        {
                            this.m_mark.spriteName = string.Empty;
                        }
                    }
                    break;
                case 9:// 右手镯
                    {
                        // Bangles at slot 9 work the same way, using slots 4 and 7.
                        if (equips[4].m_Item == null || equips[7].m_Item == null)
                        {
                            break;
                        }
                        // The item is compared with the weaker of the two equipped pieces.
                        Item weakBangle = equips[4].m_Item.Fighting > equips[7].m_Item.Fighting ? equips[7].m_Item : equips[4].m_Item;
                        if (item.Fighting - weakBangle.Fighting < 0)
                        {
                            this.m_mark.spriteName = "icon_jiang";
                        }
                        else if (item.Fighting - weakBangle.Fighting == 0)
                        {
                            this.m_mark.spriteName = string.Empty;
                        }
                    }
                    break;
                default:
                    {
                        // Other slots are compared with the single item GetEquipMentItem returns;
                        // with nothing equipped the default sprite stays.
                        if (playerItem != null)
                        {
                            if (item.Fighting - playerItem.Fighting < 0)
                            {
                                this.m_mark.spriteName = "icon_jiang";
                            }
                            else if (item.Fighting - playerItem.Fighting == 0)
                            {
                                this.m_mark.spriteName = string.Empty;
                            }
                        }
                    }
                    break;
            }
            // Shown for every career-matching item, even when the sprite was cleared to empty.
            this.m_mark.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 设置可堆叠物品数量
    /// </summary>
    private void SetNum(int number)
    {
        // A count of 1 or less shows nothing, so only real stacks display a number.
        if (number > 1)
        {
            m_num.text = number.ToString();
        }
        else
        {
            m_num.text = string.Empty;
        }
    }

    /// <summary>
    /// 设置品质
    /// </summary>
    private void SetQuality(int quality)
    {
        this.m_qua.gameObject.SetActive(true);
        this.m_qua.spriteName = Helpers.instance.GetQualityIconName(quality);
    }

    #region 注册事件

    /// <summary>
    /// 绑定事件
    /// </summary>
    private void RegisterEvent()
    {
        if (m_box == null)
        {
            // Gives the icon a 100×100 hit area so it can receive clicks, drags and presses.
            m_box = this.m_icon.gameObject.AddComponent<BoxCollider>();
            m_box.size = new Vector3(100, 100, 0);
            m_box.center = Vector3.zero;
            // The icon gets its own drag and press handlers in addition to the root's, so either
            // object can arrive as the sender.
            UIEventListener.Get(this.m_icon.gameObject).onClick += ItemCallBackHandler;
            UIEventListener.Get(this.m_icon.gameObject).onDrag += ItemDragCallBackHandler;
            UIEventListener.Get(this.m_icon.gameObject).onPress += ItemPressCallBackHandler;
        }

    }

    /// <summary>
    /// 清理事件
    /// </summary>
    private void RemoveEvent()
    {
        // DestroyImmediate removes the collider within this frame.
        DestroyImmediate(m_box);
        UIEventListener.Get(this.m_icon.gameObject).onClick -= ItemCallBackHandler;
        UIEventListener.Get(this.m_icon.gameObject).onDrag -= ItemDragCallBackHandler;
        UIEventListener.Get(this.m_icon.gameObject).onPress -= ItemPressCallBackHandler;
    }

    /// <summary>
    /// 点击事件
    /// </summary>
    /// <param name="sender"></param>
    private void ItemCallBackHandler(GameObject sender)
    {
        if (m_CurrentItem != null)
        {
            // Free grids are CurGridNum minus ItemCount: 60 − 60 = 0 shows the full-bag message,
            // while 60 − 58 = 2 sends the move request.
            if (Helpers.playerData.m_items.CurGridNum - Helpers.playerData.m_items.ItemCount == 0)
            {
                UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(70034));
            }
            else
            {
                ProtoNetWorkMessage.c2gs_warehouse_to_bag temp = new ProtoNetWorkMessage.c2gs_warehouse_to_bag();
                // The server is told the item's PackagePos, its warehouse index.
                temp.index = m_CurrentItem.PackagePos;
                MapServer.instance.Send<ProtoNetWorkMessage.c2gs_warehouse_to_bag>(temp, ProtoNetWorkMessage.GameCode.cmd_c2gs_warehouse_to_bag);
            }
        }
    }

    /// <summary>
    /// 拖拽
    /// </summary>
    private void ItemDragCallBackHandler(GameObject sender, Vector2 v)
    {
        // Forwarded so the owning panel can react to drags from any slot.
        UIEventManager.instance.OnEvent<GameObject, Vector2>(UIEventEnum.WHouseItemDrag, sender, v);
    }

    private void ItemPressCallBackHandler(GameObject sender, bool b)
    {
        UIEventManager.instance.OnEvent<GameObject, bool>(UIEventEnum.WHouseItemPress, sender, b);
    }

    /// <summary>
    /// 解锁
    /// </summary>
    /// <param name="go"></param>
    private void UnLock(GameObject go)
    {
        // Format string that is later filled with the gold cost and the level for the next grid
        // group.
        string getLanguage = LanguageManager.instance.GetValueById(902301);

        if (GameGlobalData.instance.playerData.m_items.CurGridNum >= Helpers.MAX_PACKAGE)
        {
            UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, Helpers.instance.GetLanguageString(800020));
        }
        else
        {
            // Grid groups are counted in fives above 50, so 60 grids gives bagnum 10 and table
            // index 2.
            int bagnum = GameGlobalData.instance.playerData.m_items.CurGridNum - 50;
            UICommonHint ui = UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal);
            ui.SetHint(HintType.Hint40, string.Format(getLanguage, Helpers.instance.openBagGold[(bagnum) / 5], Helpers.instance.openBagLv[(bagnum) / 5]), UIHelper.GetCancalWord(), delegate()
            {
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            }, UIHelper.GetOkWord(), delegate()
            {
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                // The no-gold notice appears only when the level is below the table level and gold
                // is also below the table cost; in every other case the open request is sent.
                if (GameGlobalData.instance.playerData.m_info.m_level < Helpers.instance.openBagLv[(bagnum) / 5]
                && GameGlobalData.instance.playerData.m_gold < Helpers.globalVariable.m_openGridGold[(bagnum) / 5])
                {
                    UIHelper.ShowNoGold();
                }
                else
                {
                    ProtoNetWorkMessage.c2gs_open_bag _open = new ProtoNetWorkMessage.c2gs_open_bag();
                    MapServer.instance.Send(_open, ProtoNetWorkMessage.GameCode.cmd_c2gs_open_bag);
                }
            });
        }
    }

    #endregion
}
