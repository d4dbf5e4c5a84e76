using UnityEngine;

/// <summary>
/// The walk grid of the current map: one WalkInfo a world unit over the map's width and height
/// (MapconfigDef), giving the ground height under a point. A map without a config has no grid and
/// its ground is at height 0.
/// </summary>
public class SceneInfo : MonoSingleInstanceDontDestroy<SceneInfo>
{
    private WalkInfo[,] m_walk;

    /// <summary>
    /// Makes the grid of a map: flat ground, all walkable.
    /// </summary>
    public void Init(int mapID)
    {
        MapconfigDef config = SingleInstance<MapconfigDefManager>.instance.GetDataByID(mapID);
        if (config == null || config.m_mapWidth <= 0 || config.m_mapHight <= 0)
        {
            m_walk = null;
            return;
        }
        m_walk = new WalkInfo[config.m_mapWidth, config.m_mapHight];
        for (int x = 0; x < config.m_mapWidth; x++)
        {
            for (int z = 0; z < config.m_mapHight; z++)
            {
                m_walk[x, z].walkable = true;
            }
        }
    }

    /// <summary>
    /// The ground point under (x, z), kept inside the map.
    /// </summary>
    public Vector3 GetRealVec(float x, float z)
    {
        if (m_walk == null)
        {
            return new Vector3(x, 0f, z);
        }
        x = Mathf.Clamp(x, 0f, m_walk.GetLength(0) - 1);
        z = Mathf.Clamp(z, 0f, m_walk.GetLength(1) - 1);
        return new Vector3(x, m_walk[(int)x, (int)z].posY, z);
    }
}
