/*
 * Fills one task-list row from a Task: its name, its description, a state label and, for
 * target-based task types, a target and progress suffix written with NGUI color tags. Init is the
 * entry point; for a non-null task it runs SetState and Normal. Change later rebuilds only the
 * content text when the same task's progress updates. A click broadcasts the row itself through
 * UITaskBroadcastEvent, and Reset clears the task and hides the row.
 */
using UnityEngine;
using System;
using SingleInstance;

public class TaskItem : MonoBehaviour {

    [SerializeField]
    UILabel m_taskNameDes;
    [SerializeField]
    UILabel m_taskName;
    [SerializeField]
    UILabel m_taskContentDes;
    [SerializeField]
    UILabel m_taskContent;
    [SerializeField]
    UILabel m_accessState;
    [SerializeField]
    GameObject m_effect;

    /// <summary>
    /// This is null after Reset or Init(null). SetState reads it directly, so SetState must only
    /// run once a task is set.
    /// </summary>
    Task m_data;

    public Task task
    {
        get { return m_data; }
    }

    void Start()
    {
        m_taskNameDes.text = Helpers.Language(930209);
        m_taskContentDes.text = Helpers.Language(11109);
    }

    public void Init(Task data)
    {
        m_data = data;
        if (m_data != null)
        {
            m_taskName.text = m_data.taskName;
            m_taskContent.text = m_data.taskDescription;
            SetState();
            Normal();

            // Appends the target name and then the progress as Number/Count after the description.
            // For example, Number 3 and Count 10 give "3/10", with one color tag when the task can
            // be completed and another otherwise. Types not listed keep the plain description.
            switch (m_data.taskType)
            {
                case CommonEnum.Task_Detail_Type.Kill:
                case CommonEnum.Task_Detail_Type.Collection:
                case CommonEnum.Task_Detail_Type.Pick:
                case CommonEnum.Task_Detail_Type.Upgrade:
                case CommonEnum.Task_Detail_Type.EquipmentKit:
                    m_taskContent.text += string.Format("  [0f89e8]{0}[-] ", m_data.taskTarget.Target());
                    if (m_data.taskState == TaskState.TaskCanComplete)
                    {
                        m_taskContent.text += string.Format("[09e127]{0}/{1}[-] ", m_data.taskTarget.Number(), m_data.taskTarget.Count());
                    }
                    else
                    {
                        m_taskContent.text += string.Format("[d71212]{0}/{1}[-] ", m_data.taskTarget.Number(), m_data.taskTarget.Count());
                    }
                    break;
                // Hand-in tasks show only the required amount, e.g. Count 5 gives "*5", with no
                // progress number.
                case CommonEnum.Task_Detail_Type.TurnItemIn:
                    m_taskContent.text += string.Format("  [0f89e8]{0}[-] ", m_data.taskTarget.Target());
                    if (m_data.taskState == TaskState.TaskCanComplete)
                    {
                        m_taskContent.text += string.Format("[09e127]*{0}[-] ", m_data.taskTarget.Count());
                    }
                    else
                    {
                        m_taskContent.text += string.Format("[d71212]*{0}[-] ", m_data.taskTarget.Count());
                    }
                    break;
                default:
                    break;
            }
        }
        // This runs even for null data, so the row becomes visible still holding its previous
        // text.
        gameObject.SetActive(true);
    }

    public void Reset()
    {
        m_data = null;
        gameObject.SetActive(false);
    }

    public void SetState()
    {
        switch (m_data.taskState)
        {
            case TaskState.TaskCanGet:
                m_accessState.text = SingleInstance<LanguageManager>.instance.GetValueById(11104);
                break;
            case TaskState.TaskGoing:
                m_accessState.text = SingleInstance<LanguageManager>.instance.GetValueById(11103);
                break;
            case TaskState.TaskCanComplete:
                m_accessState.text = SingleInstance<LanguageManager>.instance.GetValueById(11105);
                break;
            // Any other state leaves the label text as it was.
            default:
                break;
        }
    }

    /// <summary>
    /// Normal hides m_effect and Disable shows it. Init always starts a row with the effect hidden.
    /// </summary>
    public void Normal()
    {
        m_effect.SetActive(false);
    }

    public void Disable()
    {
        m_effect.SetActive(true);
    }

    public void ButtonOnClick()
    {
        SingleInstance<UITaskBroadcastEvent>.instance.OnEvent<TaskItem>(TaskBroadcast.TaskItemOnClick, this);
    }

    public void Change(Task task)
    {
        // Any task other than the one shown, or one with no target, is ignored. The state label is
        // not refreshed here, and only the five counter types get their suffix re-appended.
        if (m_data != null && m_data == task && m_data.taskTarget != null)
        {
            m_taskContent.text = m_data.taskDescription;
            switch (m_data.taskType)
            {
                case CommonEnum.Task_Detail_Type.Kill:
                case CommonEnum.Task_Detail_Type.Collection:
                case CommonEnum.Task_Detail_Type.Pick:
                case CommonEnum.Task_Detail_Type.Upgrade:
                case CommonEnum.Task_Detail_Type.EquipmentKit:
                    m_taskContent.text += string.Format("  [0f89e8]{0}[-] ", m_data.taskTarget.Target());
                     if (m_data.taskState == TaskState.TaskCanComplete)
                     {
                         m_taskContent.text += string.Format("[09e127]{0}/{1}[-] ", m_data.taskTarget.Number(), m_data.taskTarget.Count());
                     }
                     else
                     {
                        m_taskContent.text += string.Format("[d71212]{0}/{1}[-] ", m_data.taskTarget.Number(), m_data.taskTarget.Count());
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
