// Stands in for NGUI's TweenAlpha: tweens the alpha of the widget or panel (UIRect) on the object or below it.
using UnityEngine;

/// <summary>
/// Lerps from toward to into the alpha of the first UIRect on the object, else below it.
/// </summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    [System.NonSerialized] UIRect mRect;

    public float value
    {
        get
        {
            Cache();
            return mRect != null ? mRect.alpha : 1f;
        }
        set
        {
            Cache();
            if (mRect != null) mRect.alpha = value;
        }
    }

    void Cache()
    {
        if (mRect == null) mRect = GetComponent<UIRect>();
        if (mRect == null) mRect = GetComponentInChildren<UIRect>();
    }

    protected override void OnUpdate(float factor, bool isFinished) { value = Mathf.Lerp(from, to, factor); }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
