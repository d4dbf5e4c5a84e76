using ProTable;

/// <summary>
/// The Military_rank table, rows keyed by m_id.
/// </summary>
public class Military_rankDefManager : DefManager<Military_rankDefManager, Military_rankDef>
{
    public Military_rankDefManager() : base("Military_rankDef", def => def.m_id) { }
}
