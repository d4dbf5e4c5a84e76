/*
 * Lists the equipment in the player's package that can be donated to the guild warehouse and sends
 * a donation for the chosen piece. SetData shows guild contribution and warehouse space, drops the
 * current selection and refills the grid; it runs on Awake, on OnShow and on each
 * Guild_House_Donate_Update event. Clicking a filled cell raises Guild_House_Donate_Item, which
 * SetItemData handles by moving the Choose marker onto that cell and filling the detail area.
 * m_CurItem ties the selection to the icon, donate and tips handlers, each of which does nothing
 * while it is null.
 */
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;
using CommonEnum;

/// <summary>
/// 物品捐赠界面 GuildHouse
/// </summary>
public class donatepanel : MonoBehaviour
{
    [SerializeField]
    protected GameObject GetNumBox;     //激活
    [SerializeField]
    protected GameObject LogBox;        //日之
    [SerializeField]
    protected UISprite ItemIcon;        //物品ICON
    [SerializeField]
    protected UISprite ItemQuality;     //物品边框
    [SerializeField]
    protected UILabel ItemName;         //物品名称
    [SerializeField]
    protected UILabel ItemSpace;        //物品空间
    [SerializeField]
    protected UILabel MyBg;             //我的荣誉
    [SerializeField]
    protected UILabel ResidueNum;       //联盟贡献
    [SerializeField]
    protected UILabel SpaceLabel;       //使用空间
    [SerializeField]
    protected UIPanel Panel;            //滚动面板
    [SerializeField]
    protected UIGrid Grid;              //格子
    [SerializeField]
    protected donateItem Item;          //物品
    [SerializeField]
    protected GameObject Choose;        //选择物品
    [SerializeField]
    protected GameObject DonateBtn;     //捐赠按钮

    /// <summary>
    /// Pool of grid cells; it only grows, and cells beyond the current item count stay active but
    /// empty.
    /// </summary>
    private List<donateItem> m_list = new List<donateItem>();
    private Item m_CurItem;
    private readonly int BoxInitNum = 50;

    #region MonoBehaviour

    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Guild_House_Donate_Update, SetData);
        SingleInstance<UIEventManager>.instance.AddEvent<donateItem>(UIEventEnum.Guild_House_Donate_Item, SetItemData);
        // Awake runs before Start, so this first fill sees an empty m_list and creates one cell
        // per item through the AddChild branch of SortItem; InitBox then appends 50 empty cells
        // after them.
        SetData();
    }

    void Start()
    {
        InitBox();

        UIEventListener.Get(ItemIcon.gameObject).onClick += ItemIconHandler;
        UIEventListener.Get(DonateBtn).onClick += DonateBtnHandler;
        UIEventListener.Get(LogBox).onClick += LogBoxHandler;
        UIEventListener.Get(GetNumBox).onClick += GetNumBoxHandler;
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Guild_House_Donate_Update, SetData);
        SingleInstance<UIEventManager>.instance.RemoveEvent<donateItem>(UIEventEnum.Guild_House_Donate_Item, SetItemData);

        UIEventListener.Get(ItemIcon.gameObject).onClick -= ItemIconHandler;
        UIEventListener.Get(DonateBtn).onClick -= DonateBtnHandler;
        UIEventListener.Get(LogBox).onClick -= LogBoxHandler;
        UIEventListener.Get(GetNumBox).onClick -= GetNumBoxHandler;
    }

    #endregion

    #region Public

    public void OnShow()
    {
        SetData();
        gameObject.SetActive(true);
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
    }

    #endregion

    #region Private
    /// <summary>
    /// 初始化盒子
    /// </summary>
    private void InitBox()
    {
        // Cells are created from the Item template, reparented under the grid and blanked;
        // repositionNow lets the grid lay them out on its next update.
        for (int i = 0; i < BoxInitNum; i++)
        {
            GameObject go = Instantiate(Item.gameObject) as GameObject;
            go.SetActive(true);
            go.transform.parent = Grid.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;

            donateItem item = go.GetComponent<donateItem>();
            item.SetData(null);
            m_list.Add(item);
        }
        Grid.repositionNow = true;
    }
    /// <summary>
    /// 淘取游戏数据
    /// </summary>
    private void SetData()
    {
        MyBg.text = SingleInstance<GuildInfo>.instance.m_roleDevote.ToString();
        SpaceLabel.text = string.Format("{0}/{1}", SingleInstance<GuildInfo>.instance.warehouse_num, SingleInstance<GuildInfo>.instance.warehouse_total_num);
        ResidueNum.text = SingleInstance<GuildInfo>.instance.devote_num.ToString();
        //回收数据
        RecaverData();
        //灌入数据
        SortItem();
    }
    /// <summary>
    /// 回收数据
    /// </summary>
    private void RecaverData()
    {
        // Every refresh clears the selection, so after a donation update the player must pick an
        // item again.
        m_CurItem = null;
        ItemIcon.spriteName = string.Empty;
        ItemQuality.spriteName = string.Empty;
        ItemName.text = string.Empty;
        ItemSpace.text = string.Empty;
        Choose.SetActive(false);
    }
    /// <summary>
    /// 设置物品信息
    /// </summary>
    /// <param name="_item"></param>
    private void SetItemData(donateItem _item)
    {
        // Cells with no item are ignored, leaving the current selection untouched.
        Item item = _item.m_item;
        if (item == null) return;
        // The single Choose marker is moved under the clicked cell rather than each cell having
        // its own.
        Choose.transform.parent = _item.transform;
        Choose.transform.localPosition = Vector3.zero;
        Choose.transform.localScale = Vector3.one;
        Choose.SetActive(true);

        m_CurItem = item;
        ItemIcon.spriteName = item.Icon;
        ItemQuality.spriteName = SingleInstance<Helpers>.instance.GetQualityIconName(item.Quality);
        ItemName.text = item.Name;
        // Warehouse space comes from the League_wareHouseDef for this item ID; with no definition,
        // the space label keeps its old text.
        League_wareHouseDef dataById = SingleInstance<League_wareHouseDefManager>.instance.GetDataByID(item.ItemID);
        if (dataById != null)
        {
            ItemSpace.text = dataById.m_get.ToString();
        }
    }
    /// <summary>
    /// 灌入物品数据
    /// </summary>
    private void SortItem()
    {
        List<Item> dataList = new List<Item>();
        List<Item> allEquipmentItem = SingleInstance<GameGlobalData>.instance.playerData.m_items.GetPackageTypeItem(ITEM_TYPE.EQUIP_ITEM);
        foreach (Item item in allEquipmentItem)
        {
            // Only equipment whose ItemID is a key of the warehouse definition table is offered
            // for donation.
            if (SingleInstance<League_wareHouseDefManager>.instance.data.ContainsKey(item.ItemID))
            {
                dataList.Add(item);
            }
        }
        allEquipmentItem = null;
        dataList.Sort(Comparison);
        // Every cell is blanked first, so cells left from a longer earlier list show nothing.
        m_list.ForEach(x =>
        {
            x.SetData(null);
        });
        for (int i = 0; i < dataList.Count; i++)
        {
            if (i < m_list.Count)
            {
                m_list[i].SetData(dataList[i]);
                m_list[i].gameObject.SetActive(true);
            }
            else
            {
                // When the list outgrows the pool, extra cells copy the template's local position,
                // rotation and scale.
                GameObject go = NGUITools.AddChild(Grid.gameObject, Item.gameObject);
                go.transform.localPosition = Item.transform.localPosition;
                go.transform.localRotation = Item.transform.localRotation;
                go.transform.localScale = Item.transform.localScale;
                go.SetActive(true);

                donateItem m_item = go.GetComponent<donateItem>();
                m_item.SetData(dataList[i]);
                m_list.Add(m_item);
            }
        }
        Grid.repositionNow = true;
    }
    /// <summary>
    /// 比较
    /// </summary>
    /// <param name="t0"></param>
    /// <param name="t1"></param>
    /// <returns></returns>
    private int Comparison(Item t0, Item t1)
    {
        // Sorts in descending order by Equipment, then Quality, then ItemID; for two items with
        // equal Equipment and qualities 3 and 5, the quality 5 item comes first.
        if (t0.Equipment == t1.Equipment)
        {
            if (t0.Quality == t1.Quality)
            {
                if (t0.ItemID == t1.ItemID)
                {
                    return 0;
                }
                return t1.ItemID.CompareTo(t0.ItemID);
            }
            return t1.Quality.CompareTo(t0.Quality);
        }
        return t1.Equipment.CompareTo(t0.Equipment);
    }
    /// <summary>
    /// 物品信息按钮
    /// </summary>
    /// <param name="go"></param>
    private void ItemIconHandler(GameObject go)
    {
        if (m_CurItem == null) return;
        SingleInstance<UIManager>.instance.OpenUI<UIGoodsTips>().ShowGoodsTips(ShowGoodTipsType.SHOW_OTHER, m_CurItem);
    }
    /// <summary>
    /// 捐赠按钮
    /// </summary>
    /// <param name="go"></param>
    private void DonateBtnHandler(GameObject go)
    {
        if (m_CurItem == null) return;
        // Sends the selected item's ID; this handler does not redraw the list itself, and SetData
        // runs again on Guild_House_Donate_Update.
        SingleInstance<GuildInfo>.instance.SendHouseItemDonate(m_CurItem.ID);
    }
    /// <summary>
    /// 日志按钮
    /// </summary>
    /// <param name="go"></param>
    private void LogBoxHandler(GameObject go)
    {
        // Only requests the logs; nothing is shown here.
        SingleInstance<GuildInfo>.instance.SendHouseLogs();
    }
    /// <summary>
    /// 获取联盟贡献
    /// </summary>
    /// <param name="go"></param>
    private void GetNumBoxHandler(GameObject go)
    {
        // Closes UIGuild, opens UIVipPrepaid and links the two through PushRelevan, with
        // UIVipPrepaid first and UIGuild second.
        SingleInstance<UIManager>.instance.CloseUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal);
        SingleInstance<UIManager>.instance.OpenUI<UIVipPrepaid>(PanelShowStyle.CenterScaleBigNomal);
        SingleInstance<UIManager>.instance.PushRelevan<UIVipPrepaid, UIGuild>();
    }
    #endregion
}
