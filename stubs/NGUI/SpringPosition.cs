// Stands in for NGUI's SpringPosition: springs an object's local (or world) position to a target.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
    public static SpringPosition current;

    public delegate void OnFinished();

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public bool worldSpace = false;
    public OnFinished onFinished;

    void Update()
    {
        Vector3 pos = worldSpace ? transform.position : transform.localPosition;
        pos = NGUIMath.SpringLerp(pos, target, strength, Time.deltaTime);
        // This stub stops at a fixed squared distance of 0.01, while NGUI's SpringPosition derives
        // its stop threshold from the starting distance.
        bool arrived = (pos - target).sqrMagnitude < 0.01f;
        if (arrived) pos = target;
        if (worldSpace) transform.position = pos;
        else transform.localPosition = pos;
        if (!arrived) return;
        enabled = false;
        if (onFinished != null)
        {
            current = this;
            try { onFinished(); }
            finally { current = null; }
        }
    }

    public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPosition sp = go.GetComponent<SpringPosition>();
        if (sp == null) sp = go.AddComponent<SpringPosition>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
