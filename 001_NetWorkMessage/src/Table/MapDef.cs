/// <summary>
/// A row of the Map table (Resources/Table/MapDef.json).
/// </summary>
public class MapDef
{
    public int m_id;
    public int m_mapName;
    public int m_type;
    public int m_minLevel;
    public string m_scene;
}
