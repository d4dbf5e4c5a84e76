using ProTable;

/// <summary>
/// The LeagueBuilding table, rows keyed by m_id.
/// </summary>
public class LeagueBuildingDefManager : DefManager<LeagueBuildingDefManager, LeagueBuildingDef>
{
    public LeagueBuildingDefManager() : base("LeagueBuildingDef", def => def.m_id) { }
}
