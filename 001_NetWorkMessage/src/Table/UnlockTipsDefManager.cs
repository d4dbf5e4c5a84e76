using ProTable;

/// <summary>
/// The UnlockTips table, rows keyed by m_id.
/// </summary>
public class UnlockTipsDefManager : DefManager<UnlockTipsDefManager, UnlockTipsDef>
{
    public UnlockTipsDefManager() : base("UnlockTipsDef", def => def.m_id) { }
}
