// Stands in for NGUI's UIRoot: the top of the UI, scaling the screen to a fixed virtual height.
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;

    /// <summary>UI pixels per screen pixel.</summary>
    public float pixelSizeAdjustment { get { return GetPixelSizeAdjustment(Screen.height); } }

    public float GetPixelSizeAdjustment(int height)
    {
        return (float)manualHeight / Mathf.Max(2, height);
    }

    /// <summary>The adjustment of the root above go, 1 when there is none.</summary>
    public static float GetPixelSizeAdjustment(GameObject go)
    {
        UIRoot root = NGUITools.FindInParents<UIRoot>(go);
        return root != null ? root.pixelSizeAdjustment : 1f;
    }
}
