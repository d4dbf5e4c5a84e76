// Stands in for NGUI's TweenColor: tweens the color of the widget on the object or below it.
using UnityEngine;

public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    [System.NonSerialized] UIWidget mWidget;

    public Color value
    {
        get
        {
            Cache();
            // Only a UIWidget is tweened here, while NGUI's TweenColor also drives a
            // SpriteRenderer, a renderer's material or a Light.
            return mWidget != null ? mWidget.color : Color.white;
        }
        set
        {
            Cache();
            if (mWidget != null) mWidget.color = value;
        }
    }

    void Cache()
    {
        if (mWidget == null) mWidget = GetComponent<UIWidget>();
        if (mWidget == null) mWidget = GetComponentInChildren<UIWidget>();
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Color.Lerp(from, to, factor); }

    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor comp = Begin<TweenColor>(go, duration);
        comp.from = comp.value;
        comp.to = color;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
