using ProTable;

/// <summary>
/// The League table, rows keyed by m_id.
/// </summary>
public class LeagueDefManager : DefManager<LeagueDefManager, LeagueDef>
{
    public LeagueDefManager() : base("LeagueDef", def => def.m_id) { }
}
