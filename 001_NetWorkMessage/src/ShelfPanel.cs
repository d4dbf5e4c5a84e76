/*
 * Lists the player's own auction listings as a pooled grid of ShelfGoodItem rows, tracks the
 * selected row, shows the player's gold and sends a take-down request for the selected listing.
 * Rows are rebuilt from UAuctionData.RoleAuctionInfoList when the panel is shown or
 * Auction_ShelfGoodShow is raised. A row click (Auction_ShelfCheak) moves the selection marker,
 * and MainPlayerMoneyChange refreshes the gold label. Handlers are added in Awake and removed in
 * OnDestroy with the same delegates.
 */
using UnityEngine;
using System.Collections.Generic;


public class ShelfPanel : MonoBehaviour {
    [SerializeField]
    protected UIGrid m_GoodItemsGrid;
    [SerializeField]
    protected UILabel m_GoodNum;
    [SerializeField]
    protected UILabel m_HaveGold;
    [SerializeField]
    protected ShelfGoodItem GoodItem;
    [SerializeField]
    protected GameObject Cheak;

    /// <summary>
    /// Each rebuild resets the grid's parent scroll panel to this local position, with a zero clip
    /// offset, so every rebuild starts from the same scroll position.
    /// </summary>
    protected Vector3 GoodItemsPanelPos = new Vector3(-3f, -49f, 0f);

    /// <summary>
    /// DownShelfCallBack sends this row's ID and Unit. Hide sets it to null until a row is selected
    /// again.
    /// </summary>
    private ShelfGoodItem CurrentGoodItem;
    private List<ShelfGoodItem> GoodItemsList=new List<ShelfGoodItem>();
    // Use this for initialization
    void Awake () {
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<GameObject>(UIEventEnum.Auction_ShelfCheak, SetCheak);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.Auction_ShelfGoodShow, InitGoodsItem);
        SingleInstance.SingleInstance<UIEventManager>.instance.AddEvent<PlayerData>(UIEventEnum.MainPlayerMoneyChange, InitData);
    }

    void Start()
    {
        // The gold label is filled once from the global player data, and after that only
        // MainPlayerMoneyChange updates it.
        InitData(SingleInstance.SingleInstance<GameGlobalData>.instance.playerData);
    }
    // Update is called once per frame
    void Update()
    {
       
    }
    void OnDestroy()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<GameObject>(UIEventEnum.Auction_ShelfCheak, SetCheak);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.Auction_ShelfGoodShow, InitGoodsItem);
        SingleInstance.SingleInstance<UIEventManager>.instance.RemoveEvent<PlayerData>(UIEventEnum.MainPlayerMoneyChange, InitData); 
    }

    //-----------------------------------------------------------------------------------------
    //Events
    public void Show()
    {
        InitGoodsItem();
        gameObject.SetActive(true);
    }
    public void Hide()
    {
        Recaver();
        gameObject.SetActive(false);
    }
    public void DownShelfCallBack()
    {
        if (null == CurrentGoodItem)
        {
            return;
        }
        // Both the id and the unit price come from the selected row's last SetData.
        ProtoNetWorkMessage.c2gs_auction_down Down = new ProtoNetWorkMessage.c2gs_auction_down();
        Down.id = CurrentGoodItem.ID;
        Down.price = CurrentGoodItem.Unit;
        SingleInstance.SingleInstance<MapServer>.instance.Send(Down, ProtoNetWorkMessage.GameCode.cmd_c2gs_auction_down);
    }
    //-----------------------------------------------------------------------------------------
    //-----------------------------------------------------------------------------------------
    //FUNCTIONS
    private void InitGoodsItem()
    {
        m_GoodItemsGrid.transform.parent.transform.localPosition = GoodItemsPanelPos;
        m_GoodItemsGrid.transform.parent.transform.gameObject.GetComponent<UIPanel>().clipOffset = Vector2.zero;
        //为再次点击购买瞬间做准备
        GoodItemsList.ForEach(x => x.gameObject.SetActive(false));

        List<Auction_Info> AuctionInfoList = UAuctionData.instance.RoleAuctionInfoList;
        for (int i = 0; i < AuctionInfoList.Count; i++)
        {
            // Rows are reused by index. Only when the list is longer than the pool, e.g. 5
            // listings and 3 pooled rows, are new rows cloned from the GoodItem template and
            // appended.
            if (i < GoodItemsList.Count)            //池中存在物品
            {
                GoodItemsList[i].SetData(
                AuctionInfoList[i].AuctionItem,
                AuctionInfoList[i].Price,
                AuctionInfoList[i].TotalPrice,
                AuctionInfoList[i].ID,
                AuctionInfoList[i].Expire);
                GoodItemsList[i].gameObject.SetActive(true);
            }
            else                                    //添加物品
            {
                GameObject obj = Instantiate(GoodItem.gameObject) as GameObject;
                obj.transform.parent = m_GoodItemsGrid.transform;
                obj.transform.localPosition = Vector3.zero;
                obj.transform.localScale = Vector3.one;
                obj.SetActive(true);
                ShelfGoodItem item = obj.GetComponent<ShelfGoodItem>();
                item.SetData(
                AuctionInfoList[i].AuctionItem,
                AuctionInfoList[i].Price,
                AuctionInfoList[i].TotalPrice,
                AuctionInfoList[i].ID,
                AuctionInfoList[i].Expire);
                GoodItemsList.Add(item);
            }
        }
        // The grid lays out its children again because rows may have been added or toggled.
        m_GoodItemsGrid.repositionNow = true;
        // The first row is selected only when there is at least one listing. With an empty list,
        // CurrentGoodItem and the marker keep their earlier state.
        if (AuctionInfoList.Count > 0)
        {
            this.SetCheak(GoodItemsList[0].gameObject);
        }
        m_GoodNum.text = AuctionInfoList.Count.ToString();
    }
    private void Recaver()
    {
        CurrentGoodItem = null;
    }
    private void SetCheak(GameObject sender)
    {
        // The sender must carry a ShelfGoodItem. The Cheak marker is reparented under the sender
        // at zero offset so it follows that row.
        CurrentGoodItem = sender.GetComponent<ShelfGoodItem>();
        Cheak.transform.parent = sender.transform;
        Cheak.transform.localPosition = Vector3.zero;
        Cheak.SetActive(true);
    }
    /// <summary>
    /// 刷新数据
    /// </summary>
    private void InitData(PlayerData data)
    {
        m_HaveGold.text = data.m_gold.ToString();
    }
}
