/// <summary>
/// Which scene a map is drawn in (MapDef.m_scene): copies of one place share their scene, and the
/// scene's name also names the map's picture (Texture/NAME).
/// </summary>
public class SceneGroup : SingleInstance<SceneGroup>
{
    /// <summary>
    /// The scene of a map; the map id itself for a map the table doesn't know.
    /// </summary>
    public string Get(int mapID)
    {
        MapDef def = SingleInstance<MapDefManager>.instance.GetDataByID(mapID);
        if (def == null || string.IsNullOrEmpty(def.m_scene))
        {
            return mapID.ToString();
        }
        return def.m_scene;
    }
}
