using ProTable;

/// <summary>
/// The Copy_info table, rows keyed by m_id.
/// </summary>
public class Copy_infoDefManager : DefManager<Copy_infoDefManager, Copy_infoDef>
{
    public Copy_infoDefManager() : base("Copy_infoDef", def => def.m_id) { }
}
