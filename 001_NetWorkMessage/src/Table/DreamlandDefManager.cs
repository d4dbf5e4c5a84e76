using ProTable;

/// <summary>
/// The Dreamland table, rows keyed by m_id.
/// </summary>
public class DreamlandDefManager : DefManager<DreamlandDefManager, DreamlandDef>
{
    public DreamlandDefManager() : base("DreamlandDef", def => def.m_id) { }
}
