/// <summary>
/// A row of the Wing table (Resources/Table/WingDef.json).
/// </summary>
public class WingDef
{
    public int m_id;
    public int m_name;
    public int m_level;
    public int m_quality;
    public string m_meshName;
    public int m_use_level;
    public int m_next_id;
    public int m_cost_coin;
    public string m_cost_item;
}
