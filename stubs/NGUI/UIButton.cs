// Stands in for NGUI's UIButton: runs its onClick list when clicked, if enabled, with UIButton.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();
    [SerializeField] protected string mNormalSprite;
    [SerializeField] protected string mDisabledSprite;

    [System.NonSerialized] protected UISprite mSprite;

    /// <summary>A button is enabled while the component is and its collider (if any) is on.</summary>
    public override bool isEnabled
    {
        get
        {
            if (!enabled) return false;
            Collider col = GetComponent<Collider>();
            // Only a 3D Collider is checked here; NGUI's UIButton also treats an enabled
            // Collider2D as making the button enabled.
            return col == null || col.enabled;
        }
        set
        {
            if (isEnabled == value) return;
            Collider col = GetComponent<Collider>();
            if (col != null) col.enabled = value;
            else enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    public string normalSprite
    {
        get
        {
            if (!mInitDone) OnInit();
            return mNormalSprite;
        }
        set
        {
            if (!mInitDone) OnInit();
            mNormalSprite = value;
            if (mState == State.Normal) SetSprite(value);
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        mSprite = tweenTarget.GetComponent<UISprite>();
        if (mSprite != null && string.IsNullOrEmpty(mNormalSprite)) mNormalSprite = mSprite.spriteName;
    }

    protected virtual void OnClick()
    {
        if (current == null && isEnabled)
        {
            current = this;
            try { EventDelegate.Execute(onClick); }
            finally { current = null; }
        }
    }

    public override void SetState(State state, bool immediate)
    {
        base.SetState(state, immediate);
        // Only the disabled and normal sprites are used here; NGUI's UIButton also swaps in its
        // hover and pressed sprites for those states.
        SetSprite(state == State.Disabled && !string.IsNullOrEmpty(mDisabledSprite) ? mDisabledSprite : mNormalSprite);
    }

    protected void SetSprite(string sp)
    {
        if (mSprite != null && !string.IsNullOrEmpty(sp) && mSprite.spriteName != sp) mSprite.spriteName = sp;
    }
}
