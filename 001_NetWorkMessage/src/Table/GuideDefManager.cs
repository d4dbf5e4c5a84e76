using ProTable;

/// <summary>
/// The Guide table, rows keyed by m_id.
/// </summary>
public class GuideDefManager : DefManager<GuideDefManager, GuideDef>
{
    public GuideDefManager() : base("GuideDef", def => def.m_id) { }
}
