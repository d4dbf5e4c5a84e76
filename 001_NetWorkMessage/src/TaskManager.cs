using System.Collections.Generic;
using ProtoNetWorkMessage;

/// <summary>
/// The player's tasks. Every row of the Task table becomes one Task; the player's state decides
/// which list it is in: getList holds the accepted tasks (going or ready to turn in, main tasks
/// first), getCanList the ones the player may accept now (not done, every earlier task done, level
/// within the task's range). Accepting and turning in go to the server (c2gs_accept_task,
/// c2gs_complete_task); its answers, the task list sent on entering the game and the target counts
/// it pushes move the tasks between the lists. Counts the client sees itself (items in the bag, the
/// level, the camp) are updated here as they change.
/// </summary>
public class TaskManager : SingleInstance<TaskManager>
{
    private readonly Dictionary<int, Task> m_tasks = new Dictionary<int, Task>();
    private readonly List<Task> m_getList = new List<Task>();
    private readonly List<Task> m_canList = new List<Task>();
    private readonly HashSet<int> m_completeIds = new HashSet<int>();
    private bool m_built;
    private int m_canLevel = -1;

    public List<Task> getList
    {
        get { Build(); return m_getList; }
    }

    /// <summary>
    /// Follows the player's level: read at another level than the last time, it is worked out again.
    /// </summary>
    public List<Task> getCanList
    {
        get
        {
            Build();
            if (m_canLevel != GameGlobalData.instance.playerData.m_info.m_level)
                RefreshCanList();
            return m_canList;
        }
    }

    public bool IsCompleteTask(int taskId)
    {
        return m_completeIds.Contains(taskId);
    }

    public Task GetTask(int taskId)
    {
        Build();
        Task task;
        m_tasks.TryGetValue(taskId, out task);
        return task;
    }

    #region requests

    public void AcceptTask(Task task)
    {
        c2gs_accept_task msg = new c2gs_accept_task();
        msg.task_id = task.taskId;
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_accept_task);
    }

    public void CompleteTask(Task task)
    {
        c2gs_complete_task msg = new c2gs_complete_task();
        msg.task_id = task.taskId;
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_complete_task);
    }

    /// <summary>
    /// A task item was used: the task that item starts is asked for, when the player may take it.
    /// </summary>
    public void UseItemGetTask(Item item)
    {
        foreach (Task task in getCanList)
        {
            if (task.useItemId != 0 && task.useItemId == item.ItemID)
            {
                AcceptTask(task);
                return;
            }
        }
    }

    #endregion

    #region server answers

    /// <summary>
    /// The player's tasks as the server keeps them: the accepted ones with their counts, and the
    /// ids of the done ones.
    /// </summary>
    public void Init(gs2c_task_list msg)
    {
        Build();
        m_getList.Clear();
        m_completeIds.Clear();
        foreach (Task task in m_tasks.Values)
        {
            task.Reset();
        }
        foreach (int id in msg.complete_ids)
        {
            m_completeIds.Add(id);
            Task task = GetTask(id);
            if (task != null)
                task.Completed();
        }
        foreach (task_info info in msg.tasks)
        {
            Task task = GetTask(info.task_id);
            if (task == null)
                continue;
            task.SetTaskState(TaskState.TaskGoing);
            if (task.taskType == CommonEnum.Task_Detail_Type.Talk)
                task.SetTaskState(TaskState.TaskCanComplete);
            else
                task.ProgressUpdate(info.progress);
            AddAccepted(task);
        }
        RefreshCanList();
        ListChange();
    }

    public void OnAccept(int taskId)
    {
        Task task = GetTask(taskId);
        if (task == null || m_getList.Contains(task))
            return;
        m_canList.Remove(task);
        AddAccepted(task);
        task.Accept();
        ListChange();
    }

    public void OnComplete(int taskId)
    {
        Task task = GetTask(taskId);
        m_completeIds.Add(taskId);
        if (task != null)
        {
            m_getList.Remove(task);
            m_canList.Remove(task);
            task.Completed();
        }
        RefreshCanList();
        ListChange();
        UIEventManager.instance.OnEvent(UIEventEnum.FunctionLimitRef);
        if (UnlockFunctionManager.instance.IsUnlockByTaskID(taskId))
        {
            UIEventManager.instance.OnEvent<int>(UIEventEnum.UnLock_Function, taskId);
        }
    }

    public void OnProgress(int taskId, int progress)
    {
        Task task = GetTask(taskId);
        if (task == null || !m_getList.Contains(task))
            return;
        Progress(task, progress);
    }

    #endregion

    #region counts the client sees

    /// <summary>
    /// Items came into (count above 0) or left the bag: collect and hand-in targets of that item
    /// count them.
    /// </summary>
    public void BagItemChange(int itemId, int count)
    {
        foreach (Task task in getList.ToArray())
        {
            if (task.taskState == TaskState.TaskYetComplete)
                continue;
            Collection collection = task.taskTarget as Collection;
            TurnItemIn turnIn = task.taskTarget as TurnItemIn;
            if ((collection != null && collection.objectId == itemId) || (turnIn != null && turnIn.trunItemInId == itemId))
            {
                Progress(task, System.Math.Max(0, task.taskTarget.Number() + count));
            }
        }
    }

    /// <summary>
    /// The player joined a camp: join-camp targets are met.
    /// </summary>
    public void CampProgressUpdate(int campId)
    {
        foreach (Task task in getList.ToArray())
        {
            if (task.taskType == CommonEnum.Task_Detail_Type.JoinCamp && task.taskState == TaskState.TaskGoing)
                Progress(task, campId);
        }
    }

    /// <summary>
    /// The player reached a level: level targets count it, tasks of the new level become acceptable
    /// and functions opening at that level are announced.
    /// </summary>
    public void CheckByUpgrade(int level)
    {
        foreach (Task task in getList.ToArray())
        {
            if (task.taskType == CommonEnum.Task_Detail_Type.Upgrade && task.taskState == TaskState.TaskGoing)
                Progress(task, level);
        }
        RefreshCanList();
        ListChange();
        int unlock = UnlockFunctionManager.instance.CheckSpecialUnlock();
        if (unlock != 0)
        {
            UIEventManager.instance.OnEvent<int>(UIEventEnum.UnLock_Function, unlock);
        }
    }

    #endregion

    /// <summary>
    /// The tasks this NPC gives that the player may accept, and the accepted ones turned in to it.
    /// </summary>
    public List<TaskData> GetTaskListByNpc(int npcId)
    {
        List<TaskData> list = new List<TaskData>();
        foreach (Task task in getList)
        {
            if (task.endNpc == npcId)
                list.Add(new TaskData(task, npcId));
        }
        foreach (Task task in getCanList)
        {
            if (task.startNpc == npcId)
                list.Add(new TaskData(task, npcId));
        }
        return list;
    }

    private void Build()
    {
        if (m_built)
            return;
        m_built = true;
        foreach (int id in TaskDefManager.instance.data.Keys)
        {
            m_tasks[id] = Task.Build(id);
        }
        RefreshCanList();
    }

    private void AddAccepted(Task task)
    {
        if (task.taskMainType == CommonEnum.Task_Type.Main)
            m_getList.Insert(0, task);
        else
            m_getList.Add(task);
    }

    private void Progress(Task task, int progress)
    {
        TaskState state = task.taskState;
        task.ProgressUpdate(progress);
        UITaskBroadcastEvent.instance.OnEvent<Task>(TaskBroadcast.TargetNumberChange, task);
        if (state != task.taskState)
            ListChange();
    }

    /// <summary>
    /// Tasks neither accepted nor done become acceptable once every earlier task is done and the
    /// player's level is within the task's range; the others can't be accepted.
    /// </summary>
    private void RefreshCanList()
    {
        int level = GameGlobalData.instance.playerData.m_info.m_level;
        m_canLevel = level;
        m_canList.Clear();
        foreach (Task task in m_tasks.Values)
        {
            if (m_getList.Contains(task) || m_completeIds.Contains(task.taskId))
                continue;
            bool can = level >= task.minLevelLimit && level <= task.maxLevelLimit;
            foreach (int last in task.lastTaskId)
            {
                if (!m_completeIds.Contains(last))
                    can = false;
            }
            if (can)
            {
                if (task.taskState != TaskState.TaskCanGet)
                    task.SetTaskState(TaskState.TaskCanGet);
                m_canList.Add(task);
            }
            else if (task.taskState != TaskState.TaskCannotGet)
            {
                task.Reset();
            }
        }
    }

    private void ListChange()
    {
        UITaskBroadcastEvent.instance.OnEvent(TaskBroadcast.TaskListChange);
    }
}
