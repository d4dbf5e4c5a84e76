// Stands in for NGUI's TweenTransform: tweens position, rotation and scale from one transform to another.
using UnityEngine;

public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;

    [System.NonSerialized] bool mCached = false;
    [System.NonSerialized] Vector3 mPos;
    [System.NonSerialized] Quaternion mRot;
    [System.NonSerialized] Vector3 mScale;

    /// <summary>Without from, the tween starts where the object stood when it first ran.</summary>
    protected override void OnUpdate(float factor, bool isFinished)
    {
        if (to == null) return;
        if (!mCached)
        {
            mCached = true;
            mPos = transform.position;
            mRot = transform.rotation;
            mScale = transform.localScale;
        }
        Vector3 pos = from != null ? from.position : mPos;
        Quaternion rot = from != null ? from.rotation : mRot;
        Vector3 scale = from != null ? from.localScale : mScale;
        transform.position = pos * (1f - factor) + to.position * factor;
        transform.localScale = scale * (1f - factor) + to.localScale * factor;
        transform.rotation = Quaternion.Slerp(rot, to.rotation, factor);
    }
}
