using UnityEngine;

namespace RoleAutoAction
{
    /// <summary>
    /// Where an automatic route leads: a map (targetUUID holds the map id) and a position on it.
    /// AutoRealize takes this type; the global AutoTarget is the same for callers outside the
    /// namespace.
    /// </summary>
    public class AutoTarget
    {
        public int targetUUID;
        public Vector3 targetPos;

        public AutoTarget(int mapID, Vector3 pos)
        {
            targetUUID = mapID;
            targetPos = pos;
        }
    }
}

public class AutoTarget : RoleAutoAction.AutoTarget
{
    public AutoTarget(int mapID, Vector3 pos) : base(mapID, pos) { }
}
