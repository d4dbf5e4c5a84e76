using ProTable;

/// <summary>
/// The Buff table, rows keyed by m_id.
/// </summary>
public class BuffDefManager : DefManager<BuffDefManager, BuffDef>
{
    public BuffDefManager() : base("BuffDef", def => def.m_id) { }
}
