using ProTable;

/// <summary>
/// The Transdoors table, rows keyed by m_id.
/// </summary>
public class TransdoorsDefManager : DefManager<TransdoorsDefManager, TransdoorsDef>
{
    public TransdoorsDefManager() : base("TransdoorsDef", def => def.m_id) { }
}
