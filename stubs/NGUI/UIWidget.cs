// Stands in for NGUI's UIWidget: a rectangle with color, depth, pivot and size (nothing is drawn).
using UnityEngine;

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth = 0;
    public bool autoResizeBoxCollider = false;

    public Color color { get { return mColor; } set { mColor = value; } }
    public override float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Pivot pivot { get { return mPivot; } set { mPivot = value; } }
    public int width { get { return mWidth; } set { mWidth = Mathf.Max(0, value); ResizeCollider(); } }
    public int height { get { return mHeight; } set { mHeight = Mathf.Max(0, value); ResizeCollider(); } }
    public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

    public Vector2 pivotOffset { get { return NGUIMath.GetPivotOffset(mPivot); } }

    /// <summary>Snaps the position to whole pixels and the scale to unit size.</summary>
    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
        Vector3 ls = transform.localScale;
        transform.localScale = new Vector3(Mathf.Sign(ls.x), Mathf.Sign(ls.y), 1f);
    }

    /// <summary>
    /// Not in NGUI (the project's own addition): the current touch in UI pixels measured from the
    /// widget's top-left corner, x to the right and y downward.
    /// </summary>
    public Vector2 GetTouchPoint()
    {
        Vector2 screen = UICamera.currentTouch != null ? UICamera.currentTouch.pos : Vector2.zero;
        float adjust = UIRoot.GetPixelSizeAdjustment(gameObject);
        float tx = (screen.x - Screen.width * 0.5f) * adjust;
        float ty = (screen.y - Screen.height * 0.5f) * adjust;
        Vector3 pos = Vector3.zero;
        for (Transform t = transform; t != null && t.GetComponent<UIRoot>() == null; t = t.parent) pos += t.localPosition;
        Vector2 po = pivotOffset;
        float left = pos.x - po.x * mWidth;
        float top = pos.y + (1f - po.y) * mHeight;
        return new Vector2(tx - left, top - ty);
    }

    void ResizeCollider()
    {
        if (!autoResizeBoxCollider) return;
        BoxCollider box = GetComponent<BoxCollider>();
        if (box != null) box.size = new Vector3(mWidth, mHeight, box.size.z);
    }
}
