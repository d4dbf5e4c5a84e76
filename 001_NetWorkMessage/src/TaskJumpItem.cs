/*
 * Shows one jump option's button text from its definition, and on click broadcasts itself so
 * TaskJump can act on it. parentName supplies the popup title, falling back to text id 109 when no
 * definition is set.
 */
using UnityEngine;
using SingleInstance;

public class TaskJumpItem : MonoBehaviour {

    [SerializeField]
    UILabel m_name;

    Task_kdDef m_data;
    public Task_kdDef data
    {
        get { return m_data; }
    }

    public string parentName
    {
        get { return Helpers.Language(m_data == null ? 109 : m_data.m_name); }
    }

    public void Init(Task_kdDef data)
    {
        m_data = data;
        if (m_data != null)
        {
            m_name.text = Helpers.Language(m_data.m_button);
        }
    }

    public void ButtonOnClick()
    {
        SingleInstance<UITaskBroadcastEvent>.instance.OnEvent<TaskJumpItem>(TaskBroadcast.JumpTaskItemOnClick, this);
    }
}
