// Stands in for NGUI's SpringPanel: springs a scroll view's panel to a target position, moving its clip offset along.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public static SpringPanel current;

    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    [System.NonSerialized] UIPanel mPanel;

    void Start() { mPanel = GetComponent<UIPanel>(); }

    void Update() { AdvanceTowardsPosition(); }

    /// <summary>Moves one frame toward target; on arrival snaps, disables itself and calls onFinished.</summary>
    protected virtual void AdvanceTowardsPosition()
    {
        if (mPanel == null) mPanel = GetComponent<UIPanel>();
        Vector3 before = transform.localPosition;
        Vector3 after = NGUIMath.SpringLerp(before, target, strength, Time.deltaTime);
        bool trigger = false;
        if ((after - target).sqrMagnitude < 0.01f)
        {
            after = target;
            enabled = false;
            trigger = true;
        }
        transform.localPosition = after;
        Vector3 offset = after - before;
        if (mPanel != null) mPanel.clipOffset = new Vector2(mPanel.clipOffset.x - offset.x, mPanel.clipOffset.y - offset.y);
        if (trigger && onFinished != null)
        {
            current = this;
            try { onFinished(); }
            finally { current = null; }
        }
    }

    /// <summary>Starts (or redirects) the spring of go toward pos.</summary>
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null) sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
