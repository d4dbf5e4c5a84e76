/// <summary>
/// A row of the Dreamland table (Resources/Table/DreamlandDef.json).
/// </summary>
public class DreamlandDef
{
    public int m_id;
    public int m_name;
    public int m_info;
    public int m_tab;
    public int m_mapid;
    public int m_copyid;
    public int m_minlevel;
    public int m_vip;
    public int m_gold;
    public string m_items;
}
