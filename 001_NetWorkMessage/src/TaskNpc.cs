using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The task part of the NPC dialog. When the dialog opens for an NPC it lists the tasks that NPC
/// gives or takes back (TaskNpcItem rows); clicking one, or opening the dialog on the way of a task
/// (g_data, set when auto-route heads for an NPC), shows that task: its name, the NPC's words, the
/// rewards and a button to accept it or turn it in, which sends the request and closes the dialog.
/// </summary>
public class TaskNpc : MonoBehaviour
{
    /// <summary>
    /// The task the player is going to an NPC for; the dialog shows it directly.
    /// </summary>
    public static Task g_data = null;

    [SerializeField]
    private NpcTalk m_talk;
    [SerializeField]
    private GameObject m_listRoot;
    [SerializeField]
    private List<TaskNpcItem> m_items;
    [SerializeField]
    private GameObject m_taskRoot;
    [SerializeField]
    private UILabel m_taskName;
    [SerializeField]
    private UILabel m_taskTalk;
    [SerializeField]
    private List<TaskRewardItem> m_rewards;
    [SerializeField]
    private GameObject m_button;
    [SerializeField]
    private UILabel m_buttonLabel;

    private int m_npcId;
    private Task m_task;

    void Awake()
    {
        UITaskBroadcastEvent.instance.AddEvent<int>(TaskBroadcast.NpcOnClick, OnNpcClick);
        UITaskBroadcastEvent.instance.AddEvent<Task>(TaskBroadcast.NpcTaskItemOnClick, ShowTask);
    }

    void OnDestroy()
    {
        UITaskBroadcastEvent.instance.RemoveEvent<int>(TaskBroadcast.NpcOnClick, OnNpcClick);
        UITaskBroadcastEvent.instance.RemoveEvent<Task>(TaskBroadcast.NpcTaskItemOnClick, ShowTask);
    }

    private void OnNpcClick(int npcId)
    {
        m_npcId = npcId;
        Task task = g_data;
        if (task != null && (task.taskState == TaskState.TaskCanGet ? task.startNpc : task.endNpc) == npcId)
        {
            ShowTask(task);
        }
        else
        {
            ShowList();
        }
    }

    private void ShowList()
    {
        m_task = null;
        m_taskRoot.SetActive(false);
        List<TaskData> list = TaskManager.instance.GetTaskListByNpc(m_npcId);
        m_listRoot.SetActive(list.Count > 0);
        for (int i = 0; i < m_items.Count; i++)
        {
            if (i < list.Count)
                m_items[i].Init(list[i].task);
            else
                m_items[i].Reset();
        }
    }

    private void ShowTask(Task task)
    {
        m_task = task;
        m_listRoot.SetActive(false);
        m_taskRoot.SetActive(true);
        m_taskName.text = task.taskName;
        switch (task.taskState)
        {
            case TaskState.TaskCanGet:
                m_taskTalk.text = string.Join("\n", task.startNpcTalk);
                m_buttonLabel.text = Helpers.Language(Define.ID_Task_ReceiveTaskText);
                m_button.SetActive(true);
                break;
            case TaskState.TaskCanComplete:
                m_taskTalk.text = string.Join("\n", task.endNpcTalk);
                m_buttonLabel.text = Helpers.Language(Define.ID_Task_CompleteTask);
                m_button.SetActive(true);
                break;
            default:
                m_taskTalk.text = task.taskDescription;
                m_button.SetActive(false);
                break;
        }
        for (int i = 0; i < m_rewards.Count; i++)
        {
            if (i < task.taskReward.Count)
                m_rewards[i].Init(task.taskReward[i]);
            else
                m_rewards[i].Reset();
        }
    }

    /// <summary>
    /// Accepts or turns in the shown task and closes the dialog.
    /// </summary>
    public void ButtonOnClick()
    {
        if (m_task == null)
            return;
        if (m_task.taskState == TaskState.TaskCanGet)
            TaskManager.instance.AcceptTask(m_task);
        else if (m_task.taskState == TaskState.TaskCanComplete)
            TaskManager.instance.CompleteTask(m_task);
        g_data = null;
        m_talk.CloseBtnCallBack(gameObject);
    }
}
