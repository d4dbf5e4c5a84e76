// Stands in for NGUI's UIPlayTween: plays the tweens of a target object when this object is clicked (or on Play).
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public class UIPlayTween : MonoBehaviour
{
    public GameObject tweenTarget;
    public int tweenGroup = 0;
    public Trigger trigger = Trigger.OnClick;
    public Direction playDirection = Direction.Forward;
    public bool resetOnPlay = false;
    public bool includeChildren = false;
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    void OnClick()
    {
        if (enabled && trigger == Trigger.OnClick) Play(true);
    }

    /// <summary>Plays the target's tweens of tweenGroup in playDirection (its opposite when not
    /// forward; Toggle flips each tween); onFinished is added to each of them.</summary>
    public void Play(bool forward)
    {
        GameObject go = tweenTarget != null ? tweenTarget : gameObject;
        UITweener[] tweens = includeChildren ? go.GetComponentsInChildren<UITweener>() : go.GetComponents<UITweener>();
        int dir = (int)playDirection * (forward ? 1 : -1);
        foreach (UITweener tw in tweens)
        {
            if (tw.tweenGroup != tweenGroup) continue;
            if (resetOnPlay) tw.ResetToBeginning();
            if (dir == 0) tw.Toggle();
            else tw.Play(dir > 0);
            foreach (EventDelegate ed in onFinished) EventDelegate.Add(tw.onFinished, ed, true);
        }
    }
}
