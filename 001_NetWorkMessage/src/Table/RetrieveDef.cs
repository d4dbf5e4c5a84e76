/// <summary>
/// A row of the Retrieve table (Resources/Table/RetrieveDef.json).
/// </summary>
public class RetrieveDef
{
    public int m_id;
    public int m_name;
    public int m_min_level;
    public int m_num_day;
    public string m_normal_cost;
    public string m_perfect_cost;
    public string m_normal_award;
    public string m_perfect_award;
}
