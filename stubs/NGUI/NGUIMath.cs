// Stands in for NGUI's NGUIMath: the rectangle and spring helpers the widgets use.
using UnityEngine;

public static class NGUIMath
{
    /// <summary>Where the pivot sits in a rectangle: (0,0) bottom-left to (1,1) top-right.</summary>
    public static Vector2 GetPivotOffset(UIWidget.Pivot pivot)
    {
        int p = (int)pivot;
        return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
    }

    /// <summary>
    /// The bounds of the active widgets under content, in relativeTo's space. Positions are summed
    /// local positions (UI objects are neither rotated nor scaled here); empty bounds if no widget.
    /// </summary>
    public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content)
    {
        bool any = false;
        Bounds b = new Bounds(Vector3.zero, Vector3.zero);
        foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>())
        {
            if (!w.enabled) continue;
            Vector3 pos = Vector3.zero;
            for (Transform t = w.transform; t != null && t != relativeTo; t = t.parent) pos += t.localPosition;
            Vector2 po = w.pivotOffset;
            Vector3 min = new Vector3(pos.x - po.x * w.width, pos.y - po.y * w.height, pos.z);
            Vector3 max = new Vector3(min.x + w.width, min.y + w.height, pos.z);
            if (!any)
            {
                b = new Bounds(min, Vector3.zero);
                any = true;
            }
            else b.Encapsulate(min);
            b.Encapsulate(max);
        }
        return b;
    }

    /// <summary>The offset that moves the rectangle (minRect, maxRect) inside the area.</summary>
    public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
    {
        Vector2 offset = Vector2.zero;
        float contentX = maxRect.x - minRect.x;
        float contentY = maxRect.y - minRect.y;
        float areaX = maxArea.x - minArea.x;
        float areaY = maxArea.y - minArea.y;
        if (contentX > areaX)
        {
            float diff = contentX - areaX;
            minArea.x -= diff;
            maxArea.x += diff;
        }
        if (contentY > areaY)
        {
            float diff = contentY - areaY;
            minArea.y -= diff;
            maxArea.y += diff;
        }
        if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
        if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
        if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
        if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
        return offset;
    }

    /// <summary>Frame-rate independent spring: strength is how fast from closes on to.</summary>
    public static Vector3 SpringLerp(Vector3 from, Vector3 to, float strength, float deltaTime)
    {
        if (deltaTime > 1f) deltaTime = 1f;
        int ms = Mathf.RoundToInt(deltaTime * 1000f);
        float t = 1f - Mathf.Pow(1f - Mathf.Clamp01(0.001f * strength), ms);
        return Vector3.Lerp(from, to, t);
    }
}
