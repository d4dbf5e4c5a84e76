using UnityEngine;

/// <summary>
/// Controller of the in-copy info view. The info face moves under the UI root's left anchor once
/// it starts, so it is found while still a child and closed with the view.
/// </summary>
public class UICopyAllFace : MeshControllerBase
{
    private UICopyInfoInterFace m_face;

    void Awake()
    {
        m_face = GetComponentInChildren<UICopyInfoInterFace>(true);
    }

    public void Close()
    {
        if (m_face != null)
        {
            m_face.gameObject.SetActive(false);
        }
        gameObject.SetActive(false);
    }
}
