using ProTable;

/// <summary>
/// The PlayerExp table, rows keyed by m_id.
/// </summary>
public class PlayerExpDefManager : DefManager<PlayerExpDefManager, PlayerExpDef>
{
    public PlayerExpDefManager() : base("PlayerExpDef", def => def.m_id) { }
}
