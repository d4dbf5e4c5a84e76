using ProTable;

/// <summary>
/// The Retrieve table, rows keyed by m_id.
/// </summary>
public class RetrieveDefManager : DefManager<RetrieveDefManager, RetrieveDef>
{
    public RetrieveDefManager() : base("RetrieveDef", def => def.m_id) { }
}
