using ProtoNetWorkMessage;

/// <summary>
/// An item: its table row (ItemDef) and, for one the player owns, the server's data of that piece
/// (unique id, bag slot, count, binding, strengthening, luck, expiry). Members needing other tables
/// (prices, equipment attributes) are added by the bag and forge areas.
/// </summary>
public class Item
{
    public ItemDef info;

    private int m_itemID;
    private long m_id;
    private int m_number = 1;
    private int m_packagePos = -1;
    private int m_bind;
    private int m_strongLevel;
    private int m_luck;
    private int m_expireTime;

    public Item(int itemID) : this(itemID, 1)
    {
    }

    public Item(int itemID, int number)
    {
        m_itemID = itemID;
        m_number = number;
        info = SingleInstance<ItemDefManager>.instance.GetDataByID(itemID);
    }

    /// <summary>
    /// A piece the player owns, as the server describes it.
    /// </summary>
    public Item(item_info item) : this(item.item_id, item.count)
    {
        m_id = item.id;
        m_packagePos = item.index;
        m_bind = item.bind;
        m_strongLevel = item.strong_level;
        m_luck = item.lucky;
        m_expireTime = item.expire_time;
    }

    public int ItemID { get { return m_itemID; } }

    /// <summary>
    /// The server's unique id of this piece (0 for an item only shown).
    /// </summary>
    public long ID { get { return m_id; } }

    public int number { get { return m_number; } }

    /// <summary>
    /// Slot in the bag (or warehouse); -1 when not in one.
    /// </summary>
    public int PackagePos
    {
        get { return m_packagePos; }
        set { m_packagePos = value; }
    }

    public int Bind
    {
        get { return m_bind; }
        set { m_bind = value; }
    }

    public string Name { get { return info != null ? Helpers.Language(info.m_item_name) : m_itemID.ToString(); } }

    public string Icon { get { return info != null ? info.m_bagicon : string.Empty; } }

    public int Quality { get { return info != null ? info.m_quality : 0; } }

    public ITEM_TYPE GetItemType { get { return info != null ? (ITEM_TYPE)info.m_type : ITEM_TYPE.NONE; } }

    public int detailtype { get { return info != null ? info.m_detailtype : 0; } }

    public int UseCareer { get { return info != null ? info.m_usecareer : 0; } }

    /// <summary>
    /// Level needed to use it, as shown.
    /// </summary>
    public string UseLevel { get { return info != null ? info.m_uselevel.ToString() : string.Empty; } }

    /// <summary>
    /// Level shown on the item.
    /// </summary>
    public int EquipLevel { get { return info != null ? info.m_item_showlevel : 0; } }

    public string EquipMesh { get { return info != null ? info.m_equipMesh : string.Empty; } }

    public string Description
    {
        get
        {
            if (info == null)
                return string.Empty;
            return info.m_descriptionID != 0 ? Helpers.Language(info.m_descriptionID) : info.m_description;
        }
    }

    public int Param1 { get { return info != null ? info.m_param1 : 0; } }

    public int Param2 { get { return info != null ? info.m_param2 : 0; } }

    /// <summary>
    /// Strengthening shown as "+N" (empty when not strengthened).
    /// </summary>
    public string StrongLevel { get { return m_strongLevel > 0 ? "+" + m_strongLevel : string.Empty; } }

    public int LuckValue { get { return m_luck; } }

    /// <summary>
    /// Server time (seconds) the piece expires at; 0 when it never does.
    /// </summary>
    public int ExpireTime { get { return m_expireTime; } }

    /// <summary>
    /// The server changed this piece's count.
    /// </summary>
    public void ItemChangeValue(change_value change)
    {
        m_number = change.value;
    }
}
