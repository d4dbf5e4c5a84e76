using ProTable;

/// <summary>
/// The MakeStrong table, rows keyed by m_id.
/// </summary>
public class MakeStrongDefManager : DefManager<MakeStrongDefManager, MakeStrongDef>
{
    public MakeStrongDefManager() : base("MakeStrongDef", def => def.m_id) { }
}
