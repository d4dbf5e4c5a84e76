/// <summary>
/// A row of the Item table (Resources/Table/ItemDef.json).
/// </summary>
public class ItemDef
{
    /// <summary>
    /// If two rows share this id, the one loaded last replaces the other.
    /// </summary>
    public int m_id;
    public int m_item_name;
    /// <summary>
    /// When left out, m_description loads as an empty string, not null, while m_descriptionID, like
    /// every int field, stays 0.
    /// </summary>
    public string m_description;
    public int m_descriptionID;
    public string m_bagicon;
    public int m_quality;
    public int m_type;
    public int m_detailtype;
    public int m_usecareer;
    public int m_uselevel;
    public int m_item_showlevel;
    public string m_equipMesh;
    public int m_param1;
    public int m_param2;
    public float m_param4;
    public int m_param5;
    public int m_sell_value;
    public int m_sell_type;
    public int m_buy_type;
    public int m_buy_value;
    public int m_overlaycnt;
    public int m_autodrink;
    public int m_quick_use;
    public int m_can_show;
    public int m_if_use;
    public int m_can_sele;
}
