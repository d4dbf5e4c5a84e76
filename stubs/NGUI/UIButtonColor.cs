// Stands in for NGUI's UIButtonColor: tints the target widget by button state (normal, hover, pressed, disabled).
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    public GameObject tweenTarget;
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;

    protected State mState = State.Normal;
    protected Color mDefaultColor;
    protected UIWidget mWidget;
    protected bool mInitDone = false;

    public State state { get { return mState; } set { SetState(value, false); } }

    public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

    protected virtual void Awake()
    {
        if (!mInitDone) OnInit();
    }

    protected virtual void OnInit()
    {
        mInitDone = true;
        if (tweenTarget == null) tweenTarget = gameObject;
        mWidget = tweenTarget.GetComponent<UIWidget>();
        mDefaultColor = mWidget != null ? mWidget.color : Color.white;
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (isEnabled) SetState(isPressed ? State.Pressed : State.Normal, false);
    }

    /// <summary>Switches the state and tints the target widget at once (no tween is run).</summary>
    public virtual void SetState(State state, bool instant)
    {
        if (!mInitDone) OnInit();
        if (mState == state) return;
        mState = state;
        if (mWidget == null) return;
        switch (state)
        {
            case State.Pressed: mWidget.color = pressed; break;
            case State.Disabled: mWidget.color = disabledColor; break;
            // Hover falls here too and gets the default color; NGUI's UIButtonColor has a separate
            // hover color for that state.
            default: mWidget.color = mDefaultColor; break;
        }
    }
}
