// Stands in for NGUI's UIProgressBar: a 0..1 value with onChange, drawn by a foreground widget.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
    public static UIProgressBar current;

    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] protected UIWidget mFG;
    [SerializeField] protected float mValue = 1f;

    public UIWidget foregroundWidget { get { return mFG; } set { mFG = value; } }

    /// <summary>Clamped to 0..1; a change runs onChange with UIProgressBar.current set, if active.</summary>
    public float value
    {
        get { return mValue; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mValue == val) return;
            mValue = val;
            if (current == null && enabled && gameObject.activeInHierarchy)
            {
                current = this;
                try { EventDelegate.Execute(onChange); }
                finally { current = null; }
            }
        }
    }
}
