/*
 * A career choice button that switches between its normal and disabled look and, when clicked,
 * sends itself out with the Create_Career login event.
 */
using UnityEngine;

public class CareerItem : MonoBehaviour {

    [SerializeField]
    UIButton m_button;
    [SerializeField]
    GameObject m_normal;
    [SerializeField]
    GameObject m_disabled;

    [SerializeField]
    CommonEnum.Career_Type m_career = CommonEnum.Career_Type.Warrior;
    public CommonEnum.Career_Type career {
        get {
            return m_career;
        }
    }

    public void Init() {
        Normal();
    }

    /// <summary>
    /// The item itself is the event payload, so a listener gets its public career value and its
    /// Normal and Disabled methods.
    /// </summary>
    public void ButtonOnClick() {
        UILoginBroadcastEvent.instance.OnEvent<CareerItem>(LoginBroadcast.Create_Career, this);
    }

    public void Normal() {
        m_normal.SetActive(true);
        m_disabled.SetActive(false);
        m_button.isEnabled = true;
    }

    public void Disabled() {
        m_normal.SetActive(false);
        m_disabled.SetActive(true);
        m_button.isEnabled = false;
    }
}
