/*
 * Base for per-map target panels. TargetManager keys each panel by mapType, calls OnStart once to
 * hide it, and then calls Open and Close as the map changes. Open shows the panel, opens the leave
 * button when enabled, and hides the m_object list; Close reverses all three.
 */
using UnityEngine;

public class TargetBase : MonoBehaviour
{
    [SerializeField]
    private CommonEnum.Map_Type m_type;
    [SerializeField]
    private Leave m_leave;

    [SerializeField]
    private GameObject[] m_object;

    [SerializeField]
    private bool m_isNeedLeaveButton = true;

    public CommonEnum.Map_Type mapType
    {
        get
        {
            return m_type;
        }
    }

    public virtual void OnStart()
    {
        gameObject.SetActive(false);
    }

    public virtual void Open()
    {
        gameObject.SetActive(true);
        if (m_isNeedLeaveButton)
        {
            m_leave.OnOpen();
        }

        foreach (GameObject obj in m_object)
        {
            obj.SetActive(false);
        }
    }

    public virtual void Close()
    {
        gameObject.SetActive(false);
        if (m_isNeedLeaveButton)
        {
            m_leave.OnClose();
        }

        foreach (GameObject obj in m_object)
        {
            obj.SetActive(true);
        }
    }
}
