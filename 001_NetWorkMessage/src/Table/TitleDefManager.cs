using ProTable;

/// <summary>
/// The Title table, rows keyed by m_id.
/// </summary>
public class TitleDefManager : DefManager<TitleDefManager, TitleDef>
{
    public TitleDefManager() : base("TitleDef", def => def.m_id) { }
}
