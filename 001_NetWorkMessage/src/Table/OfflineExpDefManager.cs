using ProTable;

/// <summary>
/// The OfflineExp table, rows keyed by m_id.
/// </summary>
public class OfflineExpDefManager : DefManager<OfflineExpDefManager, OfflineExpDef>
{
    public OfflineExpDefManager() : base("OfflineExpDef", def => def.m_id) { }
}
