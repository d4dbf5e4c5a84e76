using ProTable;

/// <summary>
/// The Wing table, rows keyed by m_id.
/// </summary>
public class WingDefManager : DefManager<WingDefManager, WingDef>
{
    public WingDefManager() : base("WingDef", def => def.m_id) { }
}
