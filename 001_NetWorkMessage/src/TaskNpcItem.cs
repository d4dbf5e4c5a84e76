/*
 * Shows one task offered by an NPC as a state label and a name line, and on click broadcasts the
 * task for the NPC dialog to handle. A Daily task uses one name format and any other type uses
 * another. Each branch then picks its state text by whether the task can be completed, giving four
 * possible state labels.
 */
using UnityEngine;
using SingleInstance;

public class TaskNpcItem : MonoBehaviour {

    [SerializeField]
    UILabel m_state;
    [SerializeField]
    UILabel m_name;

    public Task data
    {
        get { return m_data; }
    }

    Task m_data;

    public void Init(Task data)
    {
        // With null data the labels keep their old text, but the row is still shown. A later click
        // does nothing, because ButtonOnClick checks for data.
        m_data = data;
        if (m_data != null)
        {
            if (m_data.taskMainType == CommonEnum.Task_Type.Daily)
            {
                if (m_data.taskState == TaskState.TaskCanComplete)
                {
                    m_state.text = SingleInstance<LanguageManager>.instance.GetValueById(11117);
                    m_name.text = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(11115), m_data.taskName);
                }
                else
                {
                    m_state.text = SingleInstance<LanguageManager>.instance.GetValueById(11119);
                    m_name.text = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(11115), m_data.taskName);
                }
            }
            else
            {
                if (m_data.taskState == TaskState.TaskCanComplete)
                {
                    m_state.text = SingleInstance<LanguageManager>.instance.GetValueById(11116);
                    m_name.text = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(11114), m_data.taskName);
                }
                else
                {
                    m_state.text = SingleInstance<LanguageManager>.instance.GetValueById(11118);
                    m_name.text = string.Format(SingleInstance<LanguageManager>.instance.GetValueById(11114), m_data.taskName);
                }
            }
        }
        gameObject.SetActive(true);
    }

    public void Reset()
    {
        m_data = null;
        gameObject.SetActive(false);
    }

    public void ButtonOnClick()
    {
        if (m_data != null)
        {
            SingleInstance<UITaskBroadcastEvent>.instance.OnEvent<Task>(TaskBroadcast.NpcTaskItemOnClick, m_data);
        }
    }

}
