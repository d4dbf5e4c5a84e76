using ProTable;

/// <summary>
/// The ShowIcon table, rows keyed by m_id.
/// </summary>
public class ShowIconDefManager : DefManager<ShowIconDefManager, ShowIconDef>
{
    public ShowIconDefManager() : base("ShowIconDef", def => def.m_id) { }
}
