/// <summary>
/// A row of the Part_hole table (Resources/Table/Part_holeDef.json).
/// </summary>
public class Part_holeDef
{
    public int m_id;
    public string m_coin_cost;
    public string m_gold_cost;
    public string m_hole_level_limit;
}
