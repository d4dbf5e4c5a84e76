using System.Collections.Generic;

/// <summary>
/// Map configurations (Resources/Xml/MAPID.xml) already read, kept across scene changes so a map
/// entered again is not read twice.
/// </summary>
public static class CacheScene
{
    private static Dictionary<int, XmlConfigMap> s_maps = new Dictionary<int, XmlConfigMap>();

    public static XmlConfigMap Get(int mapID)
    {
        XmlConfigMap map;
        if (!s_maps.TryGetValue(mapID, out map))
        {
            map = new XmlConfigMap();
            map.LoadFile("Xml/" + mapID);
            s_maps.Add(mapID, map);
        }
        return map;
    }

    /// <summary>
    /// Forgets the configurations read; all keeps none, otherwise the current map's stays.
    /// </summary>
    public static void Clear(bool all)
    {
        XmlConfigMap current = null;
        int mapID = SingleInstance<GameGlobalData>.instance.mapData.m_mapID;
        if (!all)
        {
            s_maps.TryGetValue(mapID, out current);
        }
        s_maps.Clear();
        if (current != null)
        {
            s_maps.Add(mapID, current);
        }
    }
}
