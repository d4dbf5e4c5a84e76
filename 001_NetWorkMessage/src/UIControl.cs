using UnityEngine;

/// <summary>
/// A part of a panel that is shown and hidden as a whole (a tab's content, a sub-panel).
/// </summary>
public class UIControl : MonoBehaviour
{
    public virtual void Show()
    {
        gameObject.SetActive(true);
    }

    public virtual void Hide()
    {
        gameObject.SetActive(false);
    }
}
