// Part of the player stand-in: the start scene, what the player loads before the first frame.
using UnityEngine;

public static class StartScene
{
    /// <summary>
    /// The scene's objects: the NGUI root with its camera and anchors (view UI/UI Root) and WinMain.
    /// </summary>
    public static WinMain Load()
    {
        GameObject root = Object.Instantiate(Resources.Load<GameObject>("UI/UI Root"));
        root.name = "UI Root";
        return new GameObject("WinMain").AddComponent<WinMain>();
    }

}
