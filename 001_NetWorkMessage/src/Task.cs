using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Each non-zero value is a separate bit, but the shown code only assigns and compares one state at
/// a time with == and switch. Reset gives TaskCannotGet, GiveUp gives TaskCanGet, Accept gives
/// TaskGoing or TaskCanComplete, and Completed gives TaskYetComplete.
/// </summary>
public enum TaskState
{
    TaskCannotGet                       = 0,    // 不可接取任务
    TaskCanGet                          = 1 << 0,   // 可接取任务
    TaskGoing                           = 1 << 1,   // 执行任务中
    TaskCanComplete                     = 1 << 2,   // 可提交任务
    TaskYetComplete                     = 1 << 3,   // 已完成任务
}

/// <summary>
/// 任务类
/// </summary>
public class Task
{
    private int                         m_taskId;                   // 任务编号
    private string    m_taskName      = string.Empty;             // 任务名称
    private CommonEnum.Task_Type            m_taskMainType;             // 任务类型大类
    private CommonEnum.Task_Detail_Type     m_taskType;                 // 任务类型
    private CommonEnum.Task_Second_Type     m_taskSecondType;           // 次级分类类型（配表中的任务分类）
    private CommonEnum.Task_Second_Type     m_taskMarkType;             // 任务分页类型（UI任务栏）
    private TaskState                   m_taskState;                // 任务状态
    private string    m_taskDescription = string.Empty;             // 任务描述
    /// <summary>
    /// Filled from the semicolon-separated config string and drops entries that do not parse, so
    /// "101;102;x" becomes [101, 102].
    /// </summary>
    private List<int>                   m_lastTaskId;               // 前置任务id
    private List<int>                   m_nextTaskId;               // 后置任务id
    /// <summary>
    /// Built by TaskTarget.Build from the detail type and the config target string. It can stay
    /// null, so every use in this class checks it first.
    /// </summary>
    private TaskTarget                 m_taskTarget;               // 任务目标

    private List<TaskAward>            m_taskReward;               // 任务奖励
    private TaskPath                    m_receive;                  // 任务接取路径
    private TaskPath                    m_complete;                 // 任务完成路径
    /// <summary>
    /// Process routes to this path only when its position is non-zero (legality); otherwise the
    /// target runs in place.
    /// </summary>
    private TaskPath                   m_target;                   // 任务目标路径

    /// <summary>
    /// Never null once the constructor returns, because a missing config row is replaced by an
    /// empty TaskDef. The getters that read it therefore do not throw.
    /// </summary>
    private TaskDef                    m_td;                       // 任务配表类

    /// <summary>
    /// The task that Process last started. Keep reads it to resume a paused step and sets it back
    /// to null once the step is handed off.
    /// </summary>
    public static Task g_data = null;

    public static TimeTask g_taskKeepTime = null;

    /// <summary>
    /// Defaults to one empty line, so callers get a non-empty array even when no dialogue is
    /// configured.
    /// </summary>
    private string[] m_startNpcTalk = { string.Empty };        // 任务发送npc的对白
    private string[] m_endNpcTalk = { string.Empty };          // 任务完成npc的对白

    /// <summary>
    /// Only Accept and ProgressUpdate write this flag, copying the target's isComplete each time.
    /// </summary>
    protected bool                      m_isComplete = false;       // 判定任务是否完成

    /// <summary>
    /// Keep clears this flag whenever it hands the saved task on, and every assignment goes through
    /// the logging setter below.
    /// </summary>
    private static bool g_startUseFlyshoes = false;

    /// <summary>
    /// Private, so tasks are created through Build. It resolves the config row, then builds names,
    /// links, dialogue, target, rewards and paths from it.
    /// </summary>
    private Task(int taskId)
    {
        m_lastTaskId = new List<int>();
        m_nextTaskId = new List<int>();

        m_taskReward = new List<TaskAward>();

        m_td = TaskDefManager.instance.GetDataByID(taskId);
        if (m_td != null)
        {
            m_taskName = LanguageManager.instance.GetValueById(m_td.m_taskName);
            m_taskMainType = (CommonEnum.Task_Type)m_td.m_type;
            m_taskType = (CommonEnum.Task_Detail_Type)m_td.m_detailType;
            m_taskSecondType = (CommonEnum.Task_Second_Type)m_td.m_secondType;
            m_taskMarkType = (CommonEnum.Task_Second_Type)m_td.m_markType;
            m_taskDescription = LanguageManager.instance.GetValueById(m_td.m_description);
            // A new task always starts as TaskCannotGet whatever the config says; callers move it
            // on with the state methods.
            m_taskState = TaskState.TaskCannotGet;

            // An empty id string is skipped, so no ids are added and the list stays empty.
            if (m_td.m_prevId.Length > 0)
            {
                int id;
                string[] ids = m_td.m_prevId.Split(';');
                foreach (var i in ids)
                    if (int.TryParse(i, out id))
                        m_lastTaskId.Add(id);
            }
            if (m_td.m_nextId.Length > 0)
            {
                int id;
                string[] ids = m_td.m_nextId.Split(';');
                foreach (var i in ids)
                    if (int.TryParse(i, out id))
                        m_nextTaskId.Add(id);
            }

            // Dialogue text is split into lines on ';', so "Hi;Go" gives two lines. An empty text
            // keeps the one-empty-line default.
            string msg = LanguageManager.instance.GetValueById(m_td.m_startNpcTalk);
            if (msg.Length > 0)
                m_startNpcTalk = msg.Split(';');

            msg = LanguageManager.instance.GetValueById(m_td.m_endNpcTalk);
            if (msg.Length > 0)
                m_endNpcTalk = msg.Split(';');

            // 任务目标
            TaskTarget.Build(m_taskType, m_td.m_target, ref m_taskTarget);
            // The cast expects TaskTarget.Build to have made a TalkTarget for Talk tasks; any
            // other type would throw InvalidCastException here. The end NPC's display name is set
            // only when the NPC config row exists.
            if (m_taskTarget != null && m_taskType == CommonEnum.Task_Detail_Type.Talk)
            {
                TalkTarget target = (TalkTarget)m_taskTarget;
                NpcDef npc = NpcDefManager.instance.GetDataByID(m_td.m_endNpc);
                // 设置任务目标中npc的名称
                if (target != null && npc != null)
                    target.endNpcName = Helpers.Language(npc.m_nameID);
            }

            // The reward list depends on the player's career at construction time. A career change
            // later does not rebuild it.
            TaskAward.Build(m_td.m_awardExp, m_td.m_awardCoin, m_td.m_awardItems, m_td.m_zhanShiAwardItems, m_td.m_faShiAwardItems, m_td.m_daoShiAwardItems, ref m_taskReward);
            // The path config must hold exactly three ';'-separated parts in the order receive,
            // complete, target; otherwise all three paths stay null.
            TaskPath.Build(m_td.m_path, ref m_receive, ref m_complete, ref m_target);
        }
        else
        {
            // On a missing row, the error is logged and an empty TaskDef is used. The name and
            // description stay empty, and the target, rewards and paths keep their defaults.
            UnityCommon.DebugTools.DebugHelper.LogError(UnityCommon.DebugTools.DebugTypeEnum.ConfigTable, string.Format("任务id={0}在配置表中未找到", taskId), true);
            m_td = new TaskDef();
        }
    }


    /// <summary>
    /// Read from the config row, so a task built from a missing id reports the empty TaskDef's
    /// default id.
    /// </summary>
    public int taskId { get { return m_td.m_id; } }
    public string taskName { get { return m_taskName; } }
    public CommonEnum.Task_Type taskMainType { get { return m_taskMainType; } }
    public CommonEnum.Task_Detail_Type taskType { get { return m_taskType; } }
    public CommonEnum.Task_Second_Type taskSecondType { get { return m_taskSecondType; } }
    public CommonEnum.Task_Second_Type taskMarkType { get { return m_taskMarkType; } }
    public string taskDescription { get { return m_taskDescription; } }
    /// <summary>
    /// This setter changes the state without refreshing NPC state, unlike SetTaskState. Reset uses
    /// it.
    /// </summary>
    public TaskState taskState { get { return m_taskState; } set { m_taskState = value; } }
    public List<int> lastTaskId { get { return m_lastTaskId; } }
    public List<int> nextTaskId { get { return m_nextTaskId; } }

    public int useItemId { get { return m_td.m_useItemId; } }

    public int minLevelLimit { get { return m_td.m_minLevel; } }
    public int maxLevelLimit { get { return m_td.m_maxLevel; } }
    public int completeLevelLimit { get { return m_td.m_completeLevel; } }

    public int startNpc { get { return m_td.m_startNpc; } }
    public int endNpc { get { return m_td.m_endNpc; } }
    public string[] startNpcTalk { get { return m_startNpcTalk; } }
    public string[] endNpcTalk { get { return m_endNpcTalk; } }

    // 任务奖励
    public int rewardExp { get { return m_td.m_awardExp; } }
    public int rewardGold { get { return m_td.m_awardCoin; } }
    public TaskTarget taskTarget { get { return m_taskTarget; } }
    public List<TaskAward> taskReward { get { return m_taskReward; } }

    public TaskPath receive { get { return m_receive; } }
    public TaskPath complete { get { return m_complete; } }
    public TaskPath target { get { return m_target; } }

    public bool isComplete { get { return m_isComplete; } }
    public TaskDef def { get { return m_td; } }

    public int star { get { return m_td.m_quality; } }

    /// <summary>
    /// True only when the config value is positive.
    /// </summary>
    public bool guide { get { return m_td.m_guide > 0; } }

    /// <summary>
    /// Every assignment is logged through the error log under the config-table type before the
    /// value is stored.
    /// </summary>
    public static bool startUseFlyshoes { get { return g_startUseFlyshoes; } set { UnityCommon.DebugTools.DebugHelper.LogError(UnityCommon.DebugTools.DebugTypeEnum.ConfigTable, string.Format("任务飞鞋状态{0}", value), true); g_startUseFlyshoes = value; } }
    // 任务状态
    public void SetTaskState(TaskState state)
    {
        // Refreshes both the start and end NPC after the change, so their state follows the task's
        // new state.
        m_taskState = state;
        NpcManager.instance.SetState(m_td.m_startNpc, m_td.m_endNpc);
    }

    /// <summary>
    /// Talk tasks have nothing to do after acceptance, so they go straight to TaskCanComplete with
    /// an effect and a sound. Other tasks check their target at once, because progress may already
    /// meet it. A non-Talk task with no target keeps its state.
    /// </summary>
    public void Accept()
    {
        if (m_taskType == CommonEnum.Task_Detail_Type.Talk) {
            SetTaskState(TaskState.TaskCanComplete);
            ParticleSystemBase particle = EffectManager.instance.Play<ParticleSystemBase>("ui_wanchengrenwu", 1f);
            if (particle != null) { particle.AutoRemoveActive(); }
            //主线播放完成
            AudioPlayHelper.PlaySFX (4006);
        } else if (m_taskTarget != null) {
            m_taskTarget.ProgressUpdate();
            m_isComplete = m_taskTarget.isComplete;
            if (m_isComplete) { SetTaskState(TaskState.TaskCanComplete); }
            else { SetTaskState(TaskState.TaskGoing); }
        }
        // Main tasks start auto-processing right after acceptance, but not while a guide is
        // running.
        if (taskMainType == CommonEnum.Task_Type.Main &&!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
        {
            Process();
        }
    }

    /// <summary>
    /// Pushes progress into the target and mirrors its completion. A task that reaches its target
    /// moves to TaskCanComplete. An incomplete TurnItemIn or EquipmentKit task drops back from
    /// TaskCanComplete to TaskGoing, because its progress can fall again.
    /// </summary>
    public void ProgressUpdate(int progress)
    {
        if (m_taskTarget != null)
        {
            m_taskTarget.ProgressUpdate(progress);
            m_isComplete = m_taskTarget.isComplete;
            if (m_isComplete) { SetTaskState(TaskState.TaskCanComplete); }
            else
            {
                // 上交物品和装备抠洗, 任务成功后要取回已经上交的物品
                switch (m_taskType)
                {
                    // Other detail types keep their state when incomplete, so only these two types
                    // can leave TaskCanComplete here.
                    case CommonEnum.Task_Detail_Type.TurnItemIn:
                    case CommonEnum.Task_Detail_Type.EquipmentKit:
                        if(m_taskState == TaskState.TaskCanComplete) { SetTaskState(TaskState.TaskGoing); }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Returns the task to the acceptable state and clears target progress so a later accept starts
    /// over.
    /// </summary>
    public void GiveUp()
    {
        SetTaskState(TaskState.TaskCanGet);

        if (m_taskTarget != null) { m_taskTarget.Reset(); }
    }

    public void Completed()
    {
        SetTaskState(TaskState.TaskYetComplete);
    }

    /// <summary>
    /// Unlike GiveUp, this goes through the property, so start and end NPCs are not refreshed.
    /// </summary>
    public void Reset()
    {
        taskState = TaskState.TaskCannotGet;
        if (m_taskTarget != null) { m_taskTarget.Reset(); }
    }

    /// <summary>
    /// 任务根据状态进行处理
    /// </summary>
    public void Process()
    {
        // Records this task for Keep and tags the auto-move helper with the task type and id
        // before any routing starts.
        g_data = this;
        RoleAutoAction.AutoRealize.instance.m_useType = ShoesUse_Type.Task;
        RoleAutoAction.AutoRealize.instance.m_useId = m_td.m_id;
        // Only TaskCanGet, TaskGoing and TaskCanComplete act; TaskCannotGet and TaskYetComplete do
        // nothing.
        switch (m_taskState)
        {
            // AutoRoute gets two callbacks. The first clears TaskNpc.g_data; the second finds the
            // start NPC and opens the talk panel if that NPC exists. With no receive path, only
            // the selection is cancelled.
            case TaskState.TaskCanGet:
                TaskNpc.g_data = this;
                if (receive != null)
                {
                    TaskAutoRoute.instance.AutoRoute(receive, () => {
                        TaskNpc.g_data = null;
                        MainTaskItem.CancelSelect();
                    }, () => {
                        MainTaskItem.CancelSelect();
                        NPCBase npc = NpcManager.instance.Find(startNpc);
                        if (npc != null)
                        {
                            NpcManager.instance.CurrentNpc = npc;
                            UIManager.instance.OpenUI<UINpcTalk>(PanelShowStyle.Nomal);
                        }
                    });
                }
                else { MainTaskItem.CancelSelect(); }
                break;
            // A legal target (non-zero position) is reached by routing first. An illegal one, such
            // as an empty path string, runs the target where the player stands.
            case TaskState.TaskGoing:
                if (target != null)
                {
                    if (target.legality)
                    {
                        // The second callback marks the task NPC, fires the end-point guide
                        // trigger, and runs the target. Auto-processing then starts only when no
                        // guide is running.
                        TaskAutoRoute.instance.AutoRoute(target, () =>
                        {
                            TaskNpc.g_data = null;
                            MainTaskItem.CancelSelect();
                        }, () => {
                            MainTaskItem.CancelSelect();
                            TaskNpc.g_data = this;
                            if(m_td != null)
                                 UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.TriggerGuide(GuideTriggerType.TaskEndPoint, m_td.m_id);
                            m_taskTarget.ImplementTaskTarget(this);
                            // 任务目标为走到终点，会在上面触发相关功能，比如触发聊天框，捡东西,
                            //所以在寻路结束之后主动判断一下不然的话，会一直处于TaskState.TaskGoing状态下。
 
                            if (!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng)
                            {
                                SingleInstance.SingleInstance<TaskAutoProcess>.instance.Start(this);
                            }                 
                        });
                    }else {
                        m_taskTarget.ImplementTaskTarget(this);
                        // For example, with a guide running and an empty m_taskjump,
                        // auto-processing does not start; with a non-empty m_taskjump, it starts
                        // anyway.
                        if(!UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.IsGuideIng
                            || m_td.m_taskjump.Length > 0 ) 
                        {
                            SingleInstance.SingleInstance<TaskAutoProcess>.instance.Start(this); 
                        }
                        MainTaskItem.CancelSelect();
                    }
                }
                else { MainTaskItem.CancelSelect(); }
                break;
            // Same shape as the receive branch, but it uses the end NPC and the complete path.
            case TaskState.TaskCanComplete:
                TaskNpc.g_data = this;
                if (complete != null)
                {
                    TaskAutoRoute.instance.AutoRoute(complete, () => 
                    {
                        TaskNpc.g_data = null;
                        MainTaskItem.CancelSelect();
                    }, () => 
                    {
                        MainTaskItem.CancelSelect();
                        NPCBase npc = NpcManager.instance.Find(endNpc);
                        if (npc != null)
                        {
                            NpcManager.instance.CurrentNpc = npc;
                            // For JoinCamp and JoinFaction tasks, the talk panel opens through a
                            // 0.5 second timed task instead of at once.
                            if (m_taskType == CommonEnum.Task_Detail_Type.JoinCamp || m_taskType == CommonEnum.Task_Detail_Type.JoinFaction)
                            {
                                TimeTaskManager.instance.AddTask((object f)=> { UIManager.instance.OpenUI<UINpcTalk>(PanelShowStyle.Nomal); }, 0.5f);
                            }
                            else { UIManager.instance.OpenUI<UINpcTalk>(PanelShowStyle.Nomal); }
                        }
                    });
                }
                else { MainTaskItem.CancelSelect(); }
                break;
        }
    }
    
    /// <summary>
    /// Always returns a new Task, even for an unknown id, because the constructor substitutes an
    /// empty config row.
    /// </summary>
    public static Task Build(int taskId)
    {
        return new Task(taskId);
    }

    // 任务执行停顿，需要保存任务对象
    public static void Keep(int npcId = 0)
    {
        // Resumes the task saved by Process. An npcId of 0 matches any NPC; otherwise the found
        // NPC's config id must equal npcId. When nothing matches or the NPC is not found, g_data
        // stays set for a later call.
        if (g_data != null)
        {
            switch (g_data.taskState)
            {
                case TaskState.TaskCanGet:
                    NPCBase startNPC = NpcManager.instance.Find(g_data.startNpc);
                    if (startNPC != null && startNPC.m_def != null)
                    {
                        if (npcId == 0 || startNPC.m_def.m_id == npcId)
                        {
                            TaskNpc.g_data = g_data;
                            NpcManager.instance.CurrentNpc = startNPC;
                            UIManager.instance.OpenUI<UINpcTalk>(PanelShowStyle.Nomal);

                            // Clears the saved task and the fly-shoes flag only after the panel is
                            // opened, so a failed match can be retried.
                            g_data = null;
                             startUseFlyshoes = false;
                        }
                    }
                    break;
                case TaskState.TaskGoing:
                    // A Pick task with no pickable NPC present yet keeps g_data and waits for a
                    // later Keep call.
                    if (g_data.m_taskType == CommonEnum.Task_Detail_Type.Pick && NpcManager.instance.GetPickNpc().Count == 0)
                    { break; }
                    TaskAutoProcess.instance.Start(g_data);
                     g_data = null;
                     startUseFlyshoes = false;
                    break;
                case TaskState.TaskCanComplete:
                    NPCBase npc = NpcManager.instance.Find(g_data.endNpc);
                    if (npc != null && npc.m_def != null)
                    {
                        if (npcId == 0 || npc.m_def.m_id == npcId)
                        {
                            TaskNpc.g_data = g_data;
                            NpcManager.instance.CurrentNpc = npc;
                            UIManager.instance.OpenUI<UINpcTalk>(PanelShowStyle.Nomal);
                            g_data = null;
                             startUseFlyshoes = false;
                        }
                    }
                    break;
            }
        }
    }
}

#region 任务奖励

/// <summary>
/// A single reward entry: item id and count, plus icon, localized name and quality copied from the
/// item config when it exists.
/// </summary>
public class TaskAward
{
    private int         m_itemId;
    private string    m_itemRes;
    private string    m_itemName;
    private int         m_number;
    private int m_quality;

    private ItemDef m_def;

    public int itemId { get { return m_itemId; } }
    public string itemRes { get { return m_itemRes; } }
    public string itemName { get { return m_itemName; } }
    public int number { get { return m_number; } }
    public int quality { get { return m_quality; } }

    public ItemDef def { get { return m_def; } }

    /// <summary>
    /// Used for the experience and gold entries. The count is stored even when the item config is
    /// missing; the icon and name then stay null and the quality stays 0.
    /// </summary>
    private TaskAward(int itemId, int itemNumber)
    {
        m_itemId = itemId;

        ItemDef config = ItemDefManager.instance.GetDataByID(m_itemId);
        if (config != null)
        {
            m_def = config;
            m_itemRes = config.m_bagicon;
            m_itemName = Helpers.Language( config.m_item_name);

            m_quality = config.m_quality;
        }

        m_number = itemNumber;
    }

    /// <summary>
    /// Takes one "id,count,_,flag" entry; only the first two fields are read here. A field that
    /// fails to parse becomes 0, and any length other than 4 leaves every field at its default.
    /// </summary>
    private TaskAward(string[] array)
    {
        if(array.Length == 4)
        {
            int.TryParse(array[0], out m_itemId);
            int.TryParse(array[1], out m_number);

            ItemDef config = ItemDefManager.instance.GetDataByID(m_itemId);
            if(config != null)
            {
                m_def = config;
                m_itemRes = config.m_bagicon;
                m_itemName = Helpers.Language(config.m_item_name);
                m_quality = config.m_quality;
            }
        }
    }

    /// <summary>
    /// 创建任务奖励物品类
    /// </summary>
    /// <param name="exp">任务经验奖励</param>
    /// <param name="glod">任务金币奖励</param>
    /// <param name="value">任务物品奖励</param>
    /// <param name="warrior">战士奖励</param>
    /// <param name="master">法师奖励</param>
    /// <param name="taoist">道士奖励</param>
    /// <param name="list">所有必得奖励</param>
    public static void Build(int exp, int glod, string value, string warrior, string master, string taoist, ref List<TaskAward> list)
    {
        // Cleared first, so a rebuild replaces the old rewards instead of appending to them.
        list.Clear();

        string[] array = null;    // 传出物品数组

        // Only the string for the player's career is read. A career value outside these three
        // cases adds no career items.
        switch ((CommonEnum.Career_Type)GameGlobalData.instance.playerData.m_info.m_career)
        {
            case CommonEnum.Career_Type.Warrior:
                // Each entry must have four comma fields and a fourth field of 0. For example,
                // "1001,2,0,0;1002,1,0,1" adds only item 1001 with count 2. int.Parse throws if
                // that fourth field is not an integer.
                foreach(string i in warrior.Split(';'))
                {
                    array = i.Split(',');
                    if(array.Length == 4)
                    {
                        if(int.Parse(array[3]) == 0)
                        {
                            list.Add(new TaskAward(array));
                        }
                    }
                }
                break;
            case CommonEnum.Career_Type.Master:
                foreach (string i in master.Split(';'))
                {
                    array = i.Split(',');
                    if (array.Length == 4)
                    {
                        //任务奖励是固定奖励才必得
                        if (int.Parse(array[3]) == 0)
                        {
                            list.Add(new TaskAward(array));
                        }
                    }
                }
                break;
            case CommonEnum.Career_Type.Taoist:
                foreach (string i in taoist.Split(';'))
                {
                    array = i.Split(',');
                    if (array.Length == 4)
                    {
                        if (int.Parse(array[3]) == 0)
                        {
                            list.Add(new TaskAward(array));
                        }
                    }
                }
                break;
        }
        // Career items come first in the list, then the shared items, then experience, then gold.
        foreach(string i in value.Split(';'))
        {
            array = i.Split(',');

            if(array.Length == 4)
            {
                if (int.Parse(array[3]) == 0)
                {
                    list.Add(new TaskAward(array));
                }
            }
        }

        // Experience and gold are added as item-shaped entries with fixed item ids; a value of
        // zero or less adds nothing.
        if(exp > 0)
        {
            list.Add(new TaskAward(80000005, exp));     
        }

        if(glod > 0)
        {
            list.Add(new TaskAward(80000001, glod));
        }
    }
}

#endregion

#region 任务路径

/// <summary>
/// 任务单个路径
/// </summary>
public class TaskPath
{
    /// <summary>
    /// First comma field of the path string; the shown code does not use it for legality.
    /// </summary>
    private int         m_transferId;
    private Vector3     m_position = Vector3.zero;

    public int transferId { get { return m_transferId; } }
    public Vector3 position { get { return m_position; } }

    /// <summary>
    /// Also false when the string was null, empty, had the wrong field count, or its coordinates
    /// parsed to zero.
    /// </summary>
    public bool legality
    {
        get { return !m_position.Equals(Vector3.zero); }
    }

    /// <summary>
    /// "id,x,z" leaves y at 0, so "3,10.5,20" gives transfer 3 and position (10.5, 0, 20).
    /// "id,x,y,z" sets all three axes. Other field counts keep the defaults.
    /// </summary>
    public TaskPath(string s)
    {
        if(s != null && s.Length > 0)
        {
            string[] pos = s.Split(',');
            switch (pos.Length)
            {
                case 3:     // 3D 坐标，只有X轴和Z轴
                    int.TryParse(pos[0], out m_transferId);
                    float.TryParse(pos[1], out m_position.x);
                    float.TryParse(pos[2], out m_position.z);

                    break;
                case 4:    // 3D 坐标
                    int.TryParse(pos[0], out m_transferId);
                    float.TryParse(pos[1], out m_position.x);
                    float.TryParse(pos[2], out m_position.y);
                    float.TryParse(pos[3], out m_position.z);
                    break;
            }
        }
    }

    /// <summary>
    /// The references are assigned only when there are exactly three parts; otherwise they keep
    /// whatever the caller passed. An empty part such as the middle of "a;;c" still produces a
    /// TaskPath, with zero position and legality false.
    /// </summary>
    public static void Build(string path, ref TaskPath tp1, ref TaskPath tp2, ref TaskPath tp3)
    {
        string[] array = path.Split(';');
        if(array.Length == 3)
        {
            tp1 = new TaskPath(array[0]);
            tp2 = new TaskPath(array[1]);
            tp3 = new TaskPath(array[2]);
        }
    }
}

#endregion

#region 任务面板相关

/// <summary>
/// A singleton holder typed over UITaskBroadcastEvent. TaskButton raises events through
/// SingleInstance&lt;UITaskBroadcastEvent&gt; directly, not through this class.
/// </summary>
public class UITBE : SingleInstance.SingleInstance<UITaskBroadcastEvent> { }
/// <summary>
/// Event controller keyed by TaskBroadcast values; TaskButton sends TaskTypeButton through it.
/// </summary>
public class UITaskBroadcastEvent : UnityCommon.EventControler<TaskBroadcast> { }

/// <summary>
/// One row of the task list. The static m_select and m_selectTask are shared by all rows, so at
/// most one row's effect is shown as selected through them.
/// </summary>
public class MainTaskItem : MonoBehaviour
{
    /// <summary>
    /// Color tags put into label text: a hex tag starts a color and [-] restores the previous one.
    /// </summary>
    private const string        ColorRed = "[FF0000]";
    private const string        ColorGreen = "[00FF00]";
    private const string        ColorEndIdent = "[-]";

    [SerializeField]
    private UIButton            m_button;

    [SerializeField]
    private UILabel             m_taskType;             // 任务类型

    [SerializeField]
    private UILabel             m_taskName;             // 任务名称
    [SerializeField]
    private UILabel             m_target;               // 任务目标
    [SerializeField]
    private UILabel             m_number;               // 任务完成数量
    [SerializeField]
    private UILabel             m_sign;                 // 任务完成数量标签

    [SerializeField]
    private GameObject          m_effect;          // 选中时光效

    [SerializeField]
    private BoxCollider         m_box;                  // UIScrollView 规定一定要有碰撞组件

    private Task                m_data;                 // 任务数据

    /// <summary>
    /// Shared by all rows; the row whose task is m_selectTask, or the last one clicked.
    /// </summary>
    private static MainTaskItem m_select;
    private static Task         m_selectTask;

    public BoxCollider collider {get { return m_box; }}

    /// <summary>
    /// Every row that wakes clears the shared selected task, so selection is picked again during
    /// the Init calls that follow.
    /// </summary>
    private void Awake()
    {
        m_selectTask = null;
    }

    /// <summary>
    /// Fills the row's labels from the task. It adopts mainTask as the selection when nothing is
    /// selected or the selected task is finished, then highlights the row if its task is the
    /// selected one.
    /// </summary>
    public void Init(Task data, Task mainTask = null)
    {
        m_data = data;

        if (m_data != null)
        {
            switch (m_data.taskMainType)
            {
                case CommonEnum.Task_Type.Main:
                    m_taskType.text = Helpers.Language (920220);
                    break;
                case CommonEnum.Task_Type.Feeder:
                    m_taskType.text = Helpers.Language (920221);
                    break;
                case CommonEnum.Task_Type.Daily:
                    m_taskType.text = Helpers.Language (920222);
                    break;
            }

            // Runs after the main-type switch, so faction and offer tasks show this label in place
            // of the main-type one.
            switch (m_data.taskSecondType)
            {
                    case CommonEnum.Task_Second_Type.FactionUsual:
                    case CommonEnum.Task_Second_Type.FactionLoop:
                        m_taskType.text = Helpers.Language(920223);
                    break;
                    case CommonEnum.Task_Second_Type.Offer:
                        m_taskType.text = Helpers.Language(920224);
                    break;
            }

            CurrentType = m_data.taskMainType;
            m_taskName.text = m_data.taskName;

            if (m_data.taskTarget != null)
            {
                switch (m_data.taskType)
                {
                    case CommonEnum.Task_Detail_Type.Kill:
                    case CommonEnum.Task_Detail_Type.Collection:
                    case CommonEnum.Task_Detail_Type.Pick:
                    case CommonEnum.Task_Detail_Type.Upgrade:
                    case CommonEnum.Task_Detail_Type.EquipmentKit:
                        // Progress text is built from language entry 11120 with the target's
                        // Number and Count. ColorEndIdent closes the color tag that is added in
                        // front further down.
                        parameterTask = string.Format(LanguageManager.instance.GetValueById(11120),
                            m_data.taskTarget.Number(), m_data.taskTarget.Count()) + ColorEndIdent;
                        break;
                    case CommonEnum.Task_Detail_Type.TurnItemIn:
                        parameterTask = string.Format("*{0}", m_data.taskTarget.Count()) + ColorEndIdent;
                        break;
                    default:
                        parameterTask = string.Empty;
                        break;
                }
                               
                // TaskCanGet uses entry 11104 in white, TaskCanComplete uses 11102 in green, and
                // any other state uses 11101 in red.
                if (m_data.taskState == TaskState.TaskCanGet) { m_sign.text = LanguageManager.instance.GetValueById(11104); }
                else { m_sign.text = LanguageManager.instance.GetValueById(m_data.taskState == TaskState.TaskCanComplete ? 11102 : 11101); }

                if (m_data.taskState == TaskState.TaskCanComplete)
                {
                    parameterTask = ColorGreen + parameterTask;
                    m_sign.color = Color.green;
                }else {
                    parameterTask = ColorRed + parameterTask;
                    if (m_data.taskState == TaskState.TaskCanGet) { m_sign.color = Color.white; }
                    else { m_sign.color = Color.red; }
                }
            }
            else
            {
               m_number.text = string.Empty;
               parameterTask = string.Empty;
            }
        }

        gameObject.SetActive(true);

        // A selection that is still unfinished is kept across rows. Otherwise mainTask, possibly
        // null, becomes the selection.
        if (m_selectTask == null || m_selectTask.taskState == TaskState.TaskYetComplete)
        {
            m_selectTask = mainTask == null ? null : mainTask;
        }
        m_effect.SetActive(m_data == m_selectTask);
        if (m_data == m_selectTask) { m_select = this; }
        // Career values start at 1, so career 2 gives index 1 and picks the second entry of
        // m_task_showitem.
        int index = SingleInstance.SingleInstance<GameGlobalData>.Instance.playerData.m_info.m_career-1;
        
        // The first simpleDes field is a language id. int.Parse throws if it is missing, and the
        // literal "/n" is turned into a real line break.
        parameterName = Helpers.Language( int.Parse(m_data.def.m_simpleDes.Split(',')[0])).Replace("/n", "\n");
        string[] str = data.def.m_task_showitem.Split(',');
        if (str.Length == 0)
        {
            Debug.LogError("Language 表没有ID :" + int.Parse(m_data.def.m_simpleDes.Split(',')[0]) + "   或者 Task表 simpleDes字段有误");
            return;
        }
        // The head item is hidden when the career index is out of range or its entry is empty, and
        // it is filled only in the opposite case.
        m_headItem.gameObject.SetActive(!(index < 0 || index >= str.Length || str[index] == string.Empty));
        if (index >= 0 && index < str.Length && str[index] != string.Empty) {
            m_headItem.SetInfo (int.Parse (str [index]));
        }

        // The optional second simpleDes field is a language id, appended on its own line after the
        // progress text.
        string[] info = data.def.m_simpleDes.Split(',');
        if (info.Length > 1 && info[1] != string.Empty)
        {
            paramaterReword = "\n" + LanguageManager.Instance.GetValueById(int.Parse(info[1]));
        }
        else
        {
            paramaterReword = string.Empty;
        }

        ChangeTaskAttibute ();
    }

    /// <summary>
    /// Acts only when the task passed in is this row's task and it has a target. Progress text and
    /// sign are rebuilt, with no separate case for TaskCanGet.
    /// </summary>
    public void Change(Task task)
    {
        if (m_data != null && m_data == task && task.taskTarget != null)
        {
            switch(m_data.taskType)
            {
                case CommonEnum.Task_Detail_Type.Kill:
                case CommonEnum.Task_Detail_Type.Collection:
                case CommonEnum.Task_Detail_Type.Pick:
                case CommonEnum.Task_Detail_Type.Upgrade:
                case CommonEnum.Task_Detail_Type.EquipmentKit:
                    parameterTask = string.Format(
                        LanguageManager.instance.GetValueById(11120), m_data.taskTarget.Number(), m_data.taskTarget.Count()) + ColorEndIdent;
                    break;
                case CommonEnum.Task_Detail_Type.TurnItemIn:
                    parameterTask = string.Format("*{0}", m_data.taskTarget.Count()) + ColorEndIdent;
                    break;
                default:
                    m_number.text = string.Empty;
                    parameterTask = string.Empty;
                    break;
            }
            if (m_data.taskState == TaskState.TaskCanComplete) {
                m_sign.text = LanguageManager.instance.GetValueById(11102);
                m_sign.color = Color.green;
                parameterTask =  ColorGreen + parameterTask;

            } else {
                m_sign.text = LanguageManager.instance.GetValueById(11101);
                m_sign.color = Color.red;
                parameterTask =  ColorRed + parameterTask;
            }

            // Runs on every Change call while the task is complete, so the FunctionLimitRef event
            // and the FinishTask guide trigger can fire more than once.
            if (m_data != null && m_data.isComplete)
            {
                UIEventManager.Instance.OnEvent(UIEventEnum.FunctionLimitRef);
                UnityCommon.SingleInstance.SingleInstance<UGuideData>.instance.TriggerGuide(GuideTriggerType.FinishTask, m_data.taskId);
            }
            ChangeTaskAttibute ();
        }
        
    }

    /// <summary>
    /// Shown as name, two spaces, colored progress, then the optional reward line; the separate
    /// number label is always emptied.
    /// </summary>
    void ChangeTaskAttibute()
    {
        m_target.text = parameterName + "  " + parameterTask + paramaterReword;
        m_number.text = string.Empty;
    }

    public void Reset()
    {
        gameObject.SetActive(false);
        m_data = null;
    }

    /// <summary>
    /// Clears the shared selected task as well as this row's effect.
    /// </summary>
    public void Normal()
    {
        m_selectTask = null;
        m_effect.SetActive(false);
    }

    /// <summary>
    /// Makes this row's task the shared selection and shows its effect.
    /// </summary>
    public void Disable()
    {
        m_selectTask = m_data;
        m_effect.SetActive(true);
    }
    /// <summary>
    /// 任务按钮响应
    /// </summary>
    public void ButtonOnClick()
    {
        // The previous row's Normal clears the shared task before Disable sets it to this row's
        // task, so the order of these calls matters.
        if (m_select != null) { m_select.Normal(); }
        m_select = this;
        Disable();

        // Clears the click-to-move flag before Process starts routing for this task.
        RoleAutoAction.AutoRealize.instance.bClickAutoMove = false;
        m_data.Process();
    }

    public static void CancelSelect()
    {
    }

    /// <summary>
    /// Built in Init and Change, then joined by ChangeTaskAttibute into the target label.
    /// </summary>
    private string parameterName;
    private string parameterTask;
    private string paramaterReword;


    /// <summary>
    /// Set in Init from the task's main type.
    /// </summary>
    public CommonEnum.Task_Type CurrentType;

    [SerializeField]
    HeadItem m_headItem;
}

/// <summary>
/// A task-category tab button. Disable shows the selected look (dot shown, button not clickable),
/// and Normal shows the plain look.
/// </summary>
public class TaskButton : MonoBehaviour
{
    [SerializeField]
    private UIButton            m_button;       // 按钮

    [SerializeField]
    private GameObject          m_dot;          // 选中状态的着色
    [SerializeField]
    private UILabel             m_text;

    [SerializeField]
    private Color               m_normal;       // 常规状态
    [SerializeField]
    private Color               m_disabled;     // 非法状态

    /// <summary>
    /// Stays FactionLoop until Init sets the real type.
    /// </summary>
    private CommonEnum.Task_Second_Type        m_type = CommonEnum.Task_Second_Type.FactionLoop;   // 按钮类型

    public CommonEnum.Task_Second_Type type { get { return m_type; } }

    /// <summary>
    /// Types without a case here keep the label's previous text. Init always ends in the normal
    /// look.
    /// </summary>
    public void Init(CommonEnum.Task_Second_Type type)
    {
        m_type = type;
        switch (m_type)
        {
            case CommonEnum.Task_Second_Type.NoramlMain: m_text.text = Helpers.Language(930201); break;
            case CommonEnum.Task_Second_Type.NoramlFeeder: m_text.text = Helpers.Language(930202); break;
            case CommonEnum.Task_Second_Type.NoramlDaily: m_text.text = Helpers.Language(70211); break;
            case CommonEnum.Task_Second_Type.Stuff: m_text.text = Helpers.Language(930203); break;
            case CommonEnum.Task_Second_Type.Offer: m_text.text = Helpers.Language(930204); break;
            case CommonEnum.Task_Second_Type.FactionLoop: m_text.text = Helpers.Language(930206); break;
        }
        Normal();
    }

    public void Normal()
    {
        m_button.isEnabled = true;

        m_dot.SetActive(false);
        m_text.color = m_normal;
    }

    public void Disable()
    {
        m_button.isEnabled = false;

        m_dot.SetActive(true);
        m_text.color = m_disabled;
    }

    /// <summary>
    /// 点击选择任务
    /// </summary>
    public void ButtonOnClick()
    {
        // Sends this button as the payload so listeners know which category was picked; this
        // button does not change its own look here.
        SingleInstance.SingleInstance<UITaskBroadcastEvent>.instance.OnEvent(TaskBroadcast.TaskTypeButton, this);
    }
}

#endregion
