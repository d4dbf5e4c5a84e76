using UnityEngine;

/// <summary>
/// A portal on a map: its Transdoors table id and where it stands.
/// </summary>
public class PortalInfo
{
    public int id;
    public Vector3 position;
}
