using UnityEngine;

/// <summary>
/// Controller of the in-copy info view. The info face moves under the UI root's left anchor once
/// it starts, so it is found while still a child and closed with the view; the finish face shows
/// when the copy is over.
/// </summary>
public class UICopyAllFace : MeshControllerBase
{
    private UICopyInfoInterFace m_face;
    private UICopyMapFinishFace m_finish;

    void Awake()
    {
        m_face = GetComponentInChildren<UICopyInfoInterFace>(true);
        m_finish = GetComponentInChildren<UICopyMapFinishFace>(true);
        UIEventManager.instance.AddEvent(UIEventEnum.CopyMap_Over, Over);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.CopyMap_Over, Over);
    }

    // Shown again with its panel: the face, which sits under the left anchor, comes back too.
    void OnEnable()
    {
        if (m_face != null)
        {
            m_face.gameObject.SetActive(true);
        }
    }

    public void Close()
    {
        if (m_face != null)
        {
            m_face.gameObject.SetActive(false);
        }
    }

    private void Over()
    {
        if (m_finish != null)
        {
            m_finish.gameObject.SetActive(true);
        }
    }
}
