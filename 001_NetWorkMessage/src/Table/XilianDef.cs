/// <summary>
/// A row of the Xilian table (Resources/Table/XilianDef.json).
/// </summary>
public class XilianDef
{
    public int m_id;
    public int m_coin;
    public int m_gold;
    public int m_bindgold;
    public int m_fix_num;
    public string m_fix_cost;
}
