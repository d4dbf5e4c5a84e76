using ProTable;

/// <summary>
/// The Map table, rows keyed by m_id.
/// </summary>
public class MapDefManager : DefManager<MapDefManager, MapDef>
{
    public MapDefManager() : base("MapDef", def => def.m_id) { }
}
