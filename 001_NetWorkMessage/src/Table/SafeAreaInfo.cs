using UnityEngine;

/// <summary>
/// A safe area on a map: the ground rectangle, x and y standing for the world's x and z.
/// </summary>
public class SafeAreaInfo
{
    public Rect m_rect;
}
