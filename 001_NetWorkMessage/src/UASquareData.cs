/*
 * Keeps auction data in a singleton: the current page of browse results and the player's own
 * listings, each a list of Auction_Info built from auction_info messages, plus search state
 * fields. AnalysisAuctionInfo replaces the browse list, stores the page and raises
 * Auction_BrowseGoodShow. AnalysisRoleAuctionInfo replaces the player's list without raising any
 * event, so a panel that reads RoleAuctionInfoList must be refreshed separately.
 * ChangeRoleAuctionInfo removes one listing by id, and Auction_Info copies a message's fields and
 * wraps its item_info in a new Item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 拍卖特有的数据
/// </summary>
public class UAuctionData : SingleInstance.SingleInstance<UAuctionData>
{
    public bool bSeekState = false;											       		//搜索数量多收
    public bool bUnitUpDown = false;														//出售物品价格数量升并没什么用

    public bool bRoleUnitUpDown = false;													//出售的物品价格数量升
    public int Num;																			//搜索数量
    /// <summary>
    /// This is the browse page last stored by AnalysisAuctionInfo. It is 1 until then, or when no
    /// page argument is passed.
    /// </summary>
    public int m_page = 1;
    /// <summary>
    /// 拍卖列表
    /// 获取拍卖品信息List
    /// </summary>
    public List<Auction_Info> AuctionInfoList;
    /// <summary>
    /// 拍卖列表
    /// 获取拍卖品信息List
    /// </summary>
    public List<Auction_Info> RoleAuctionInfoList;        //玩家出售List

    /// <summary>
    /// 当前查询ID链表
    /// </summary>
    public List<int> CurrentSeekList = new List<int>();
    /// <summary>
    /// 当前查询主类型ID
    /// </summary>
    public int CurrentType;
    /// <summary>
    /// 当前查询详细类型ID
    /// </summary>
    public int CurrentDetailType;

    /// <summary>
    /// Both lists are created here, so they are non-null from construction.
    /// </summary>
    public UAuctionData()
    {
        AuctionInfoList = new List<Auction_Info>();
        RoleAuctionInfoList = new List<Auction_Info>();
    }
    /// <summary>
    /// 获取拍卖品信息
    /// </summary> 
    public void AnalysisAuctionInfo(IList<ProtoNetWorkMessage.auction_info> infos,int page=1)
    {
        // The list is cleared and rebuilt rather than merged, so only the latest page's entries
        // remain. An empty infos leaves the list empty, but the event is still raised.
        AuctionInfoList.Clear();
        m_page = page;
        for (int i = 0; i < infos.Count; i++)
        {
            AuctionInfoList.Add(new Auction_Info(infos[i]));
        }
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Auction_BrowseGoodShow);
    }
    /// <summary>
    /// 获得自己的拍卖品信息
    /// </summary>
    /// <param name="infos"></param>
    public void AnalysisRoleAuctionInfo(IList<ProtoNetWorkMessage.auction_info> infos)
    {
        // Rebuilds the player's listings from scratch without raising a UI event. ShelfPanel shows
        // the new entries only on its next InitGoodsItem.
        RoleAuctionInfoList.Clear();
        for (int i = 0; i < infos.Count; i++)
        {
            RoleAuctionInfoList.Add(new Auction_Info(infos[i]));
        }
    }
    /// <summary>
    /// 移除玩家出售的商品
    /// </summary>
    /// <param name="_id">商品ID</param>
    public void ChangeRoleAuctionInfo(long _id)
    {
        Auction_Info Info = null;
        // Find returns the first entry whose ID matches, and Remove deletes that same object, so
        // each call removes at most one entry. An unknown id changes nothing.
        Info = RoleAuctionInfoList.Find(x => x.ID.Equals(_id));
        if (null == Info)
        {
            return;
        }
        RoleAuctionInfoList.Remove(Info);
    }
    /// <summary>
    /// 排序
    /// </summary>
    /// <param name="Role"></param>
    /// <param name="b"></param>
    [System.Obsolete("弃用,升降序由服务器排列")]
    public void UnitSort(bool Role,bool b)
    {
        if (Role)
        {
            if (!b)
            {
                RoleAuctionInfoList.Sort((Auction_Info t1, Auction_Info t2) => { return t1.Price.CompareTo(t2.Price); });
            }
            else
            {
                RoleAuctionInfoList.Sort((Auction_Info t1, Auction_Info t2) => { return t2.Price.CompareTo(t1.Price); });
            }
        }
        else
        {
            if (!b)
            {
                AuctionInfoList.Sort((Auction_Info t1, Auction_Info t2) => { return t1.Price.CompareTo(t2.Price); });
            }
            else
            {
                AuctionInfoList.Sort((Auction_Info t1, Auction_Info t2) => { return t2.Price.CompareTo(t1.Price); });
            }
        }

    }
}
/// <summary>
/// 拍卖品信息类
/// </summary>
public sealed class Auction_Info
{
    /// <summary>
    /// 物品id
    /// </summary>
    private long m_id;

    /// <summary>
    /// 上架玩家名称
    /// </summary>
    private string m_owner_name;

    /// <summary>
    /// 出售价格  单个物品的价格
    /// </summary>
    private int m_price;

    /// <summary>
    /// 出售价格  所有物品的价格
    /// </summary>
    private int m_total_price;

    /// <summary>
    /// 过期时间
    /// </summary>
    private int m_expire;

    /// <summary>
    /// 物品信息
    /// </summary>
    private Item m_item;

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_ID"></param>
    /// <param name="_OwnerName"></param>
    /// <param name="_Price"></param>
    /// <param name="_TotalPrice"></param>
    /// <param name="_Item"></param>
    /// <param name="_Expire"></param>
    public Auction_Info(long _ID,
                        string _OwnerName,
                        int _Price,
                        int _TotalPrice,
                        int _Expire,
                        ProtoNetWorkMessage.item_info _Item)
    {
        m_id = _ID;
        m_owner_name = _OwnerName;
        m_price = _Price;
        m_total_price = _TotalPrice;
        // The item message is wrapped in a new Item, so each Auction_Info holds its own Item
        // object.
        m_item = new Item(_Item);
        m_expire = _Expire;
    }
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_Info"></param>
    public Auction_Info(ProtoNetWorkMessage.auction_info _Info)
    {
        m_id = _Info.id;
        m_owner_name = _Info.owner_name;
        m_price = _Info.price;
        m_total_price = _Info.total_price;
        // This does the same copying as the other constructor, with each value read from the
        // auction_info message.
        m_item = new Item(_Info.item);
        m_expire = _Info.expire;
    }


    /// <summary>
    /// 物品id
    /// </summary>
    public long ID
    {
        get
        {
            return m_id;
        }
        set
        {
            m_id = value;
        }
    }
    /// <summary>
    /// 上架玩家名称
    /// </summary>
    public string OwnerName
    {
        get
        {
            return m_owner_name;
        }
        set
        {
            m_owner_name = value;
        }
    }

    /// <summary>
    /// 出售价格 单个物品的价格
    /// </summary>
    public int Price
    {
        get
        {
            return m_price;
        }
        set
        {
            m_price = value;
        }
    }

    /// <summary>
    /// 出售价格 所有物品的价格
    /// </summary>
    public int TotalPrice
    {
        get
        {
            return m_total_price;
        }
        set
        {
            m_total_price = value;
        }
    }

    /// <summary>
    ///过期时间
    /// </summary>
    public int Expire
    {
        get
        {
            return m_expire;
        }
        set
        {
            m_expire = value;
        }
    }

    /// <summary>
    /// 物品信息
    /// </summary>
    public Item AuctionItem
    {
        get
        {
            return m_item;
        }
        set
        {
            m_item = value;
        }
    }
}
