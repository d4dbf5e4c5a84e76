using ProTable;

/// <summary>
/// The WorldBoss table, rows keyed by m_id.
/// </summary>
public class WorldBossDefManager : DefManager<WorldBossDefManager, WorldBossDef>
{
    public WorldBossDefManager() : base("WorldBossDef", def => def.m_id) { }
}
