using UnityEngine;

/// <summary>
/// An NPC placed on a map: its NPC table id and where it stands.
/// </summary>
public class NpcInfo
{
    public int id;
    public Vector3 position;
}
