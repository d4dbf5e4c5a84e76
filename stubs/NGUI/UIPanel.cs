// Stands in for NGUI's UIPanel: groups widgets with an alpha, a depth and a clip region (moved by scroll views).
using UnityEngine;

public class UIPanel : UIRect
{
    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth = 0;
    [SerializeField] Vector2 mClipOffset = Vector2.zero;
    [SerializeField] Vector4 mClipRange = Vector4.zero;

    public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }

    /// <summary>Clip rectangle: center x, center y, width, height (zero size: no clipping).</summary>
    public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }

    public bool hasClipping { get { return mClipRange.z > 0f && mClipRange.w > 0f; } }

    /// <summary>The clip rectangle moved by the clip offset; the screen when not clipping.</summary>
    public Vector4 finalClipRegion
    {
        get
        {
            if (!hasClipping)
            {
                Vector2 size = GetViewSize();
                return new Vector4(0f, 0f, size.x, size.y);
            }
            return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w);
        }
    }

    public Vector2 GetViewSize()
    {
        if (hasClipping) return new Vector2(mClipRange.z, mClipRange.w);
        float adjust = UIRoot.GetPixelSizeAdjustment(gameObject);
        return new Vector2(Screen.width * adjust, Screen.height * adjust);
    }

    /// <summary>The offset that brings the content rectangle (min, max) inside the clip region.</summary>
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = finalClipRegion;
        float hx = cr.z * 0.5f;
        float hy = cr.w * 0.5f;
        Vector2 offset = NGUIMath.ConstrainRect(min, max, new Vector2(cr.x - hx, cr.y - hy), new Vector2(cr.x + hx, cr.y + hy));
        return new Vector3(offset.x, offset.y, 0f);
    }
}
