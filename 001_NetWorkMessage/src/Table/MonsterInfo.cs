using UnityEngine;

/// <summary>
/// A monster area on a map: the monster's MonsterProperty table id, the area's centre, and
/// whether the world map names it (showMapName not 0).
/// </summary>
public class MonsterInfo
{
    public int id;
    public Vector3 position;
    public int showMapName;
}
