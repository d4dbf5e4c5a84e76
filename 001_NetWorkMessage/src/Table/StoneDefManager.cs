using ProTable;

/// <summary>
/// The Stone table, rows keyed by m_id.
/// </summary>
public class StoneDefManager : DefManager<StoneDefManager, StoneDef>
{
    public StoneDefManager() : base("StoneDef", def => def.m_id) { }
}
