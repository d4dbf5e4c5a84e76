/// <summary>
/// A row of the League table (Resources/Table/LeagueDef.json).
/// </summary>
public class LeagueDef
{
    public int m_id;
    public int m_level_up_fund;
}
