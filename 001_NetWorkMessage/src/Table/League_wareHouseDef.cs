/// <summary>
/// A row of the League_wareHouse table (Resources/Table/League_wareHouseDef.json).
/// </summary>
public class League_wareHouseDef
{
    public int m_id;
    public int m_get;
    public int m_recover;
}
