// Stands in for NGUI's UIInput: an editable text shown on its label, with onChange/onSubmit lists.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public static UIInput current;
    public static UIInput selection;

    public UILabel label;
    public int characterLimit = 0;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected string mValue;
    [System.NonSerialized] protected string mDefaultText;
    [System.NonSerialized] protected bool mInitDone = false;

    /// <summary>The text shown while the value is empty (the label's own text at start).</summary>
    public string defaultText
    {
        get
        {
            Init();
            return mDefaultText;
        }
        set
        {
            Init();
            mDefaultText = value;
            UpdateLabel();
        }
    }

    /// <summary>The typed text, cut to characterLimit; a change runs onChange with UIInput.current set.</summary>
    public string value
    {
        get
        {
            Init();
            return mValue;
        }
        set
        {
            Init();
            if (value == null) value = "";
            if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
            if (mValue == value) return;
            mValue = value;
            UpdateLabel();
            ExecuteOnChange();
        }
    }

    public bool isSelected
    {
        get { return selection == this; }
        set
        {
            if (value) selection = this;
            else if (selection == this) selection = null;
        }
    }

    void Start() { Init(); }

    protected void Init()
    {
        if (mInitDone) return;
        mInitDone = true;
        if (mValue == null) mValue = "";
        if (label != null)
        {
            mDefaultText = label.text;
            UpdateLabel();
        }
    }

    void OnSelect(bool isSelected) { this.isSelected = isSelected; }

    /// <summary>What the Return key does: runs onSubmit with UIInput.current set.</summary>
    public void Submit()
    {
        if (current != null) return;
        current = this;
        try { EventDelegate.Execute(onSubmit); }
        finally { current = null; }
    }

    protected void ExecuteOnChange()
    {
        if (current != null) return;
        current = this;
        try { EventDelegate.Execute(onChange); }
        finally { current = null; }
    }

    void UpdateLabel()
    {
        if (label != null) label.text = string.IsNullOrEmpty(mValue) ? mDefaultText : mValue;
    }
}
