using System;
using UnityEngine;

/// <summary>
/// The fold-out activity list of the top-right buttons: Open shows the list and makes a click on
/// this object (the list's backdrop) call the close handler; Close hides it, shrinking it first
/// when asked to animate.
/// </summary>
public class AdjustActivity : MonoBehaviour
{
    private const float TweenTime = 0.2f;

    public void Open(GameObject child, Action<GameObject> onClose)
    {
        child.SetActive(true);
        child.transform.localScale = Vector3.one;
        UIEventListener.Get(gameObject).onClick = onClose == null ? null : new UIEventListener.VoidDelegate(onClose);
    }

    public void Close(GameObject child, bool animate)
    {
        UIEventListener.Get(gameObject).onClick = null;
        if (animate && child.activeInHierarchy)
        {
            TweenScale tween = TweenScale.Begin(child, TweenTime, Vector3.zero);
            tween.SetOnFinished(() => Hide(child));
        }
        else
        {
            Hide(child);
        }
    }

    private void Hide(GameObject child)
    {
        child.SetActive(false);
        child.transform.localScale = Vector3.one;
    }
}
