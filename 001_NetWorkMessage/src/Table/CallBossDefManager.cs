using ProTable;

/// <summary>
/// The CallBoss table, rows keyed by m_id.
/// </summary>
public class CallBossDefManager : DefManager<CallBossDefManager, CallBossDef>
{
    public CallBossDefManager() : base("CallBossDef", def => def.m_id) { }
}
