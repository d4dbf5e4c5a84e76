using ProTable;

/// <summary>
/// The League_wareHouse table, rows keyed by m_id.
/// </summary>
public class League_wareHouseDefManager : DefManager<League_wareHouseDefManager, League_wareHouseDef>
{
    public League_wareHouseDefManager() : base("League_wareHouseDef", def => def.m_id) { }
}
