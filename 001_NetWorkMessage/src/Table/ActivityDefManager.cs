using ProTable;

/// <summary>
/// The Activity table, rows keyed by m_iD.
/// </summary>
public class ActivityDefManager : DefManager<ActivityDefManager, ActivityDef>
{
    public ActivityDefManager() : base("ActivityDef", def => def.m_iD) { }
}
