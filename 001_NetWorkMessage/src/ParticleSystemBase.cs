using UnityEngine;

/// <summary>
/// A particle effect: it loads the effect prefab of its resource name and plays it. It can follow
/// a character (LockMesh) and remove itself after one play, after a time, or hide after one play.
/// </summary>
public class ParticleSystemBase : GameUnitBase
{
    /// <summary>
    /// Seconds one play lasts when the effect has no particle system of its own.
    /// </summary>
    private const float DefaultLength = 1f;

    private bool m_removeOnce = false;
    private bool m_hideOnce = false;
    private bool m_loaded = false;

    void Start()
    {
        InitResource(m_resourceName, Loaded);
    }

    void Loaded(bool ok)
    {
        m_loaded = true;
        if (m_removeOnce)
        {
            Destroy(gameObject, Length());
        }
        else if (m_hideOnce)
        {
            Invoke("Hide", Length());
        }
    }

    /// <summary>
    /// Seconds of one play: the longest particle system in the effect.
    /// </summary>
    public float Length()
    {
        float length = 0f;
        foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
        {
            length = Mathf.Max(length, ps.duration);
        }
        return length > 0f ? length : DefaultLength;
    }

    /// <summary>
    /// Follows the object: the effect sits at its origin.
    /// </summary>
    public void LockMesh(GameObject go)
    {
        transform.parent = go.transform;
        transform.localPosition = Vector3.zero;
        transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// Removes the effect once it has played one time (once loaded).
    /// </summary>
    public void AutoRemoveByLoopOnce()
    {
        m_removeOnce = true;
        if (m_loaded)
        {
            Destroy(gameObject, Length());
        }
    }

    public void AutoRemoveByTime(float time)
    {
        Destroy(gameObject, time);
    }

    /// <summary>
    /// Hides the effect once it has played one time; it stays for a next show.
    /// </summary>
    public void AutoRemoveActive()
    {
        m_hideOnce = true;
        if (m_loaded)
        {
            Invoke("Hide", Length());
        }
    }

    void Hide()
    {
        gameObject.SetActive(false);
    }
}
