using UnityEngine;

/// <summary>
/// Converts positions between the server and the scene. The server counts in hundredths of a
/// world unit and names the ground plane (x, y) with z the height; the scene's ground plane is
/// (x, z) with y up.
/// </summary>
public static class Vector3SCChange
{
    private const float Scale = 0.01f;

    public static Vector3 S2C(int x, int y, int z)
    {
        return new Vector3(x * Scale, z * Scale, y * Scale);
    }

    public static void C2S(Vector3 v, out int x, out int y, out int z)
    {
        x = Mathf.RoundToInt(v.x / Scale);
        y = Mathf.RoundToInt(v.z / Scale);
        z = Mathf.RoundToInt(v.y / Scale);
    }
}
