/// <summary>
/// A row of the Strength_cost table (Resources/Table/Strength_costDef.json).
/// </summary>
public class Strength_costDef
{
    public int m_id;
    public int m_value;
    public int m_player_limit;
    public int m_coin;
    public string m_item_list;
    public int m_rate;
    public int m_add_rate;
}
