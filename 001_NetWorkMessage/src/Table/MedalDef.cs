/// <summary>
/// A row of the Medal table (Resources/Table/MedalDef.json).
/// </summary>
public class MedalDef
{
    public int m_id;
    public int m_level;
    public int m_order;
    public int m_cost_coin;
    public int m_cost_honor;
    public string m_cost_item;
}
