using ProTable;

/// <summary>
/// The Mapconfig table, rows keyed by m_id.
/// </summary>
public class MapconfigDefManager : DefManager<MapconfigDefManager, MapconfigDef>
{
    public MapconfigDefManager() : base("MapconfigDef", def => def.m_id) { }
}
