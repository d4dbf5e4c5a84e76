/*
 * One milestone entry of the experience panel: SetInfo fills its two labels, and OpenEx and
 * CloseEX show or hide its highlight object, which Start hides.
 */
using UnityEngine;

public class EXPPlaneItem : MonoBehaviour {
    [SerializeField]
    private UILabel m_title;
    [SerializeField]
    private UILabel m_info;
    [SerializeField]
    private GameObject m_ex;
    void Start()
    {
        m_ex.SetActive(false);
    }

    public void OpenEx()
    {
        // Returns without effect when no highlight object is assigned.
        if (m_ex == null)
        {
            return;
        }
        if (!m_ex.activeSelf)
        {
            m_ex.SetActive(true);
        }
    }
    public void CloseEX()
    {
        if (m_ex.activeSelf)
        {
            m_ex.SetActive(false);
        }
    }

    public void SetInfo(string title, string info)
    {
        m_title.text = title;
        m_info.text = info;
    }
}
