using ProTable;

/// <summary>
/// The Daily table, rows keyed by m_id.
/// </summary>
public class DailyDefManager : DefManager<DailyDefManager, DailyDef>
{
    public DailyDefManager() : base("DailyDef", def => def.m_id) { }
}
