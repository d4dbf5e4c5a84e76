using UnityEngine;

/// <summary>
/// Keeps the scene camera at a fixed offset from its target (the main character), looking at it.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    public Transform m_target;
    public Vector3 m_offset = new Vector3(0f, 12f, -10f);

    void LateUpdate()
    {
        if (m_target == null)
            return;
        transform.position = m_target.position + m_offset;
        transform.LookAt(m_target);
    }
}
