/// <summary>
/// A pet (summoned creature) in view, kept by PetManager.
/// </summary>
public class PetBase : MessageCharacterController
{
    /// <summary>
    /// The player the pet follows, and its kind (the summon skills check the kinds 1 and 2).
    /// </summary>
    public long m_ownerID;
    public int m_petType;

    /// <summary>
    /// Seconds the pet grows from nothing to its full size when first summoned.
    /// </summary>
    private const float GrowTime = 0.5f;

    private float m_growTime = -1f;

    /// <summary>
    /// Plays the pet's appearance: it grows to its size.
    /// </summary>
    public void SetGrow()
    {
        m_growTime = 0f;
        m_transform.localScale = UnityEngine.Vector3.zero;
    }

    void LateUpdate()
    {
        if (m_growTime < 0f)
        {
            return;
        }
        m_growTime += UnityEngine.Time.deltaTime;
        float per = UnityEngine.Mathf.Clamp01(m_growTime / GrowTime);
        m_transform.localScale = UnityEngine.Vector3.one * per;
        if (per >= 1f)
        {
            m_growTime = -1f;
        }
    }
}
