using System;
using System.Collections.Generic;
using ProtoNetWorkMessage;

/// <summary>
/// One item the client knows: a bag, warehouse or worn piece the server sent (item_info), or an
/// item known only by its table id (rewards, costs, shop goods). Fixed data comes from the item
/// table (ItemDef) and, for equipment, from the equipment tables; the rolled data (count, bind,
/// strengthen, luck, stars, attributes) from the server's item_info.
/// </summary>
public class Item
{
    private ItemDef m_def;
    private item_info m_data;

    private int m_itemID;
    private long m_id;
    private int m_number;
    private int m_packagePos;
    private int m_bind;
    private int m_strongLevel;
    private int m_luckValue;
    private int m_expireTime;
    private int m_equipQuality;
    private int m_equipStart;

    private Dictionary<int, int> m_baseAttribute = new Dictionary<int, int>();
    private Dictionary<int, int> m_baseStrongAttribute = new Dictionary<int, int>();
    private List<properity> m_randAttribute = new List<properity>();
    private List<properity> m_randBaptizeAttribute = new List<properity>();

    /// <summary>
    /// One unit of a table item.
    /// </summary>
    public Item(int itemID) : this(itemID, 1)
    {
    }

    /// <summary>
    /// A number of a table item (costs and rewards given as "id,count").
    /// </summary>
    public Item(int itemID, int number)
    {
        m_itemID = itemID;
        m_number = number;
        m_def = ItemDefManager.instance.GetDataByID(itemID);
    }

    /// <summary>
    /// An item the server sent: index is its bag or warehouse slot (or the worn part).
    /// </summary>
    public Item(item_info info) : this(info.item_id, info.count)
    {
        m_data = info;
        m_id = info.id;
        m_packagePos = info.index;
        m_bind = info.bind;
        m_strongLevel = info.strong_level;
        m_luckValue = info.lucky;
        m_expireTime = info.expire_time;
        DecodeRiseStar(info.rise_star, out m_equipQuality, out m_equipStart);
        foreach (properity p in info.@base)
            m_baseAttribute[p.id] = p.value;
        foreach (properity p in info.base_strong)
            m_baseStrongAttribute[p.id] = p.value;
        m_randAttribute.AddRange(info.rand);
        m_randBaptizeAttribute.AddRange(info.show_rand);
    }

    /// <summary>
    /// rise_star is the item id followed by quality*10+star; a star digit 0 above quality 0 is the
    /// tenth star of the quality below (the same reading as EquipMent's).
    /// </summary>
    private static void DecodeRiseStar(long rise, out int quality, out int star)
    {
        quality = 0;
        star = 0;
        string digits = rise.ToString();
        if (rise <= 0 || digits.Length <= 8)
            return;
        int value = int.Parse(digits.Remove(0, 8));
        quality = value / 10;
        star = value % 10;
        if (quality != 0 && star == 0)
        {
            --quality;
            star = 10;
        }
    }

    #region table data
    /// <summary>
    /// The item's table row (null for an id the table doesn't hold).
    /// </summary>
    public ItemDef info { get { return m_def; } }

    public int ItemID { get { return m_itemID; } }

    public string Name { get { return m_def != null ? Helpers.Language(m_def.m_item_name) : m_itemID.ToString(); } }

    public string Description { get { return m_def != null ? Helpers.Language(m_def.m_descriptionID) : string.Empty; } }

    public string Icon { get { return m_def != null ? m_def.m_bagicon : string.Empty; } }

    public int Quality { get { return m_def != null ? m_def.m_quality : 0; } }

    public ITEM_TYPE GetItemType { get { return m_def != null ? (ITEM_TYPE)m_def.m_type : ITEM_TYPE.NONE; } }

    public int detailtype { get { return m_def != null ? m_def.m_detailtype : 0; } }

    /// <summary>
    /// Career that may use the item, 0 for every career.
    /// </summary>
    public int UseCareer { get { return m_def != null ? m_def.m_usecareer : 0; } }

    public int UseLevel { get { return m_def != null ? m_def.m_uselevel : 0; } }

    /// <summary>
    /// Level needed to equip or use the item.
    /// </summary>
    public int EquipLevel { get { return UseLevel; } }

    /// <summary>
    /// Slot kind of a piece that is worn (CommonDefine.ITEM_TYPE, the item's detail type): equipment
    /// and honor items (the medal is 10); 0 for an item that is not worn.
    /// </summary>
    public int Equipment
    {
        get { return GetItemType == ITEM_TYPE.EQUIP_ITEM || GetItemType == ITEM_TYPE.HONOR_ITEM ? detailtype : 0; }
    }

    public string EquipMesh { get { return m_def != null ? m_def.m_equipMesh : string.Empty; } }

    public int SellValue { get { return m_def != null ? m_def.m_sell_value : 0; } }

    /// <summary>
    /// Currency the item sells for: 2 is yuanbao, others coin.
    /// </summary>
    public int SellType { get { return m_def != null ? m_def.m_sell_type : 0; } }

    public int BuyType { get { return m_def != null ? m_def.m_buy_type : 0; } }

    public int BuyValue { get { return m_def != null ? m_def.m_buy_value : 0; } }

    /// <summary>
    /// Most of the item one bag slot holds.
    /// </summary>
    public int Overlaycnt { get { return m_def != null ? m_def.m_overlaycnt : 1; } }

    /// <summary>
    /// Quick slot a potion drinks from (AutoBtnType: 1 HP, 3 MP), 0 for none.
    /// </summary>
    public int Autodrink { get { return m_def != null ? m_def.m_autodrink : 0; } }

    /// <summary>
    /// 1 when the item may go to a quick slot.
    /// </summary>
    public int CanQuickUse { get { return m_def != null ? m_def.m_quick_use : 0; } }

    /// <summary>
    /// 1 when the item may be shown in chat.
    /// </summary>
    public int CanShow { get { return m_def != null ? m_def.m_can_show : 0; } }

    /// <summary>
    /// 1 when the item can be used from the bag.
    /// </summary>
    public int IfUse { get { return m_def != null ? m_def.m_if_use : 0; } }

    /// <summary>
    /// 1 when the item may be chosen for donation or recycling.
    /// </summary>
    public int CanSele { get { return m_def != null ? m_def.m_can_sele : 0; } }

    public int Param1 { get { return m_def != null ? m_def.m_param1 : 0; } }

    public int Param2 { get { return m_def != null ? m_def.m_param2 : 0; } }

    public float Param4 { get { return m_def != null ? m_def.m_param4 : 0f; } }

    public int Param5 { get { return m_def != null ? m_def.m_param5 : 0; } }

    /// <summary>
    /// Name of the item's kind: text 950300 + the kind.
    /// </summary>
    public string GetItemTypeToString()
    {
        return Helpers.Language(950300 + (int)GetItemType);
    }
    #endregion

    #region server data
    /// <summary>
    /// The server's unique id of this item (0 for a table item).
    /// </summary>
    public long ID { get { return m_id; } }

    public int number { get { return m_number; } }

    /// <summary>
    /// Slot in the bag or warehouse.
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

    public int StrongLevel { get { return m_strongLevel; } }

    public int LuckValue { get { return m_luckValue; } }

    /// <summary>
    /// Unix time in seconds when the item expires, 0 or less for never.
    /// </summary>
    public int ExpireTime { get { return m_expireTime; } }

    public int EquipQuality { get { return m_equipQuality; } }

    public int EquipStart { get { return m_equipStart; } }

    /// <summary>
    /// Base attributes rolled on the item: attribute id to value.
    /// </summary>
    public Dictionary<int, int> BaseAttribute { get { return m_baseAttribute; } }

    /// <summary>
    /// The rerolled (baptize) attributes waiting to be accepted or refused.
    /// </summary>
    public List<properity> GetRandBaptizeAttirbute { get { return m_randBaptizeAttribute; } }

    /// <summary>
    /// gs2c_item_change: the value is the item's new count.
    /// </summary>
    public void ItemChangeValue(change_value change)
    {
        m_number = change.value;
    }

    public void ChangeRandAttribute(IList<properity> list)
    {
        m_randAttribute = new List<properity>(list);
    }

    public void ChangeRandBaptizeAttribute(IList<properity> list)
    {
        m_randBaptizeAttribute = new List<properity>(list);
    }
    #endregion

    #region attributes
    /// <summary>
    /// "name:value" lines of the base attributes; the min/max attack pairs make one "name:min-max"
    /// line (in the order EquipMent's strengthen lines use, so line i matches line i).
    /// </summary>
    public void GetBaseAttribute(ref List<string> list)
    {
        AssemblyAttribute(m_baseAttribute, list);
    }

    public void GetBaseStrongAttribute(ref List<string> list)
    {
        AssemblyAttribute(m_baseStrongAttribute, list);
    }

    public void GetRandAttribute(ref List<string> list)
    {
        foreach (properity p in m_randAttribute)
            list.Add(string.Format("{0}:{1}", Helpers.instance.GetAttributeStringByType(p.id), p.value));
    }

    public void GetRandAttributeKey(ref List<int> list)
    {
        foreach (properity p in m_randAttribute)
            list.Add(p.id);
    }

    public void GetRandBaptizeAttribute(ref List<string> list)
    {
        foreach (properity p in m_randBaptizeAttribute)
            list.Add(string.Format("{0}:{1}", Helpers.instance.GetAttributeStringByType(p.id), p.value));
    }

    /// <summary>
    /// The base attributes the equipment table gives the item (what an item not yet rolled
    /// previews), attribute id to value; empty for an item the table doesn't hold.
    /// </summary>
    private Dictionary<int, int> LocalBaseAttribute()
    {
        Dictionary<int, int> dic = new Dictionary<int, int>();
        EquipmentDef def = EquipmentDefManager.instance.GetDataByID(m_itemID);
        if (def == null)
            return dic;
        int[] values = { def.m_hp, def.m_atk_min, def.m_atk_max, def.m_magic_min, def.m_magic_max, def.m_dow_min, def.m_dow_max, def.m_def, def.m_magic_def, def.m_hit, def.m_miss, def.m_crit, def.m_crit_dodge };
        int[] keys = { 2, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 26, 28 };
        for (int i = 0; i < keys.Length; i++)
        {
            if (values[i] != 0)
                dic[keys[i]] = values[i];
        }
        return dic;
    }

    public void GetLocalBaseAttributeList(ref List<string> list)
    {
        AssemblyAttribute(LocalBaseAttribute(), list);
    }

    /// <summary>
    /// The table's base attributes as attribute name to shown value, null for an item without
    /// equipment data.
    /// </summary>
    public Dictionary<string, string> GetLocalBaseAttribute
    {
        get
        {
            List<string> lines = new List<string>();
            GetLocalBaseAttributeList(ref lines);
            if (lines.Count == 0)
                return null;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string line in lines)
            {
                string[] parts = line.Split(':');
                dic[parts[0]] = parts[1];
            }
            return dic;
        }
    }

    /// <summary>
    /// Display lines of an attribute set: the pairs 6/7, 8/9 and 10/11 give one "name:min-max"
    /// line at the min key, every other key a "name:value" line.
    /// </summary>
    private static void AssemblyAttribute(Dictionary<int, int> dic, List<string> list)
    {
        foreach (var item in dic)
        {
            if (item.Key == 6 || item.Key == 8 || item.Key == 10)
            {
                int max;
                dic.TryGetValue(item.Key + 1, out max);
                list.Add(string.Format("{0}:{1}-{2}", Helpers.instance.GetAttributeStringByType(item.Key), item.Value, max));
            }
            else if (item.Key == 7 || item.Key == 9 || item.Key == 11)
            {
                if (!dic.ContainsKey(item.Key - 1))
                    list.Add(string.Format("{0}:0-{1}", Helpers.instance.GetAttributeStringByType(item.Key - 1), item.Value));
            }
            else
            {
                list.Add(string.Format("{0}:{1}", Helpers.instance.GetAttributeStringByType(item.Key), item.Value));
            }
        }
    }

    /// <summary>
    /// Current and next star bonus lines of the item's own stars (another player's piece).
    /// </summary>
    public void GetEquipStartAttribute(ref List<string> cur, ref List<string> nw)
    {
        if (m_data == null)
            return;
        new EquipMent(m_data).GetEquipStartAttribute(ref cur, ref nw);
    }

    /// <summary>
    /// The item's power: the sum of its rolled base, strengthen and random attributes; an item not
    /// rolled yet has the equipment table's power.
    /// </summary>
    public int GetFightValue()
    {
        if (m_baseAttribute.Count == 0 && m_randAttribute.Count == 0)
        {
            EquipattributeDef def = EquipattributeDefManager.instance.GetDataByID(m_itemID);
            return def != null ? def.m_finght : 0;
        }
        int fight = 0;
        foreach (int value in m_baseAttribute.Values)
            fight += value;
        foreach (int value in m_baseStrongAttribute.Values)
            fight += value;
        foreach (properity p in m_randAttribute)
            fight += p.value;
        return fight;
    }

    public int Fighting { get { return GetFightValue(); } }
    #endregion
}
