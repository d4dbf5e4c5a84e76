using System.Collections.Generic;

/// <summary>
/// Shop state kept in static fields, shared by every shop view and kept between openings.
/// </summary>
public class UIShopData : UIDataInfoBase
{
    public UIShopData() { }

    /// <summary>
    /// 装备商店列表
    /// </summary>
    public static List<ShopItemData> m_ShopList = new List<ShopItemData>();


    public static int m_NpcID;
    
    /// <summary>
    /// 当前页码  物品商店 1 技能书价格2
    /// </summary>
    public static byte m_CurrentType = 1;

    public static ShopItemPre m_CurrentShopItem;

    /// <summary>
    /// 数量
    /// </summary>
    public static int m_CurrentNum;
    /// <summary>
    /// 商店类型数据
    /// </summary>
    public static ITEM_TYPE m_CurrentItemType = ITEM_TYPE.ALL_ITEM;
    /// <summary>
    /// 商店类型数据
    /// </summary>
    public static NpcServices_Type m_NpcServericeType = NpcServices_Type.NONE;
    
}
