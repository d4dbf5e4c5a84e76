using System.Collections.Generic;

/// <summary>
/// Which game functions the player has opened, from the UnlockTips table: a row's m_id is the
/// Function_Type; a row of type 1 opens when the task m_endId is done, any other row opens at
/// player level m_endId. A function with no row is always open. m_str names the function and
/// m_icon is its icon in the unlock pop-up. Task rows are announced when their task is done (keyed
/// by the task id); the level rows are the "special" ones, announced by CheckSpecialUnlock once
/// they open (keyed by the row id).
/// </summary>
public class UnlockFunctionManager : SingleInstance<UnlockFunctionManager>
{
    private const int TaskUnlock = 1;

    private readonly Dictionary<int, UnlockTipsDef> m_byFunction = new Dictionary<int, UnlockTipsDef>();
    private readonly Dictionary<int, UnlockTipsDef> m_byTask = new Dictionary<int, UnlockTipsDef>();
    private readonly HashSet<int> m_specialOpen = new HashSet<int>();

    public Dictionary<int, UnlockTipsDef> SpecialDic = new Dictionary<int, UnlockTipsDef>();
    public Dictionary<int, string> SpecialNameDic = new Dictionary<int, string>();

    public UnlockFunctionManager()
    {
        foreach (UnlockTipsDef def in UnlockTipsDefManager.instance.data.Values)
        {
            m_byFunction[def.m_id] = def;
            if (def.m_type == TaskUnlock)
            {
                m_byTask[def.m_endId] = def;
            }
            else
            {
                SpecialDic[def.m_id] = def;
                SpecialNameDic[def.m_id] = Helpers.Language(def.m_str);
                if (IsOpen(def))
                    m_specialOpen.Add(def.m_id);
            }
        }
    }

    public bool IsUnlockByFunctionType(CommonEnum.Function_Type type)
    {
        UnlockTipsDef def;
        return !m_byFunction.TryGetValue((int)type, out def) || IsOpen(def);
    }

    /// <summary>
    /// Tells the player what opens a locked function: the task to finish or the level to reach.
    /// </summary>
    public void ShowUnlockTaskName(CommonEnum.Function_Type type)
    {
        UnlockTipsDef def;
        if (!m_byFunction.TryGetValue((int)type, out def))
            return;
        string text;
        if (def.m_type == TaskUnlock)
        {
            TaskDef task = TaskDefManager.instance.GetDataByID(def.m_endId);
            string taskName = task != null ? LanguageManager.instance.GetValueById(task.m_taskName) : def.m_endId.ToString();
            text = string.Format(LanguageManager.instance.GetValueById(70299), taskName);
        }
        else
        {
            text = string.Format(LanguageManager.instance.GetValueById(940601), def.m_endId);
        }
        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, text);
    }

    /// <summary>
    /// Whether finishing this task opens a function.
    /// </summary>
    public bool IsUnlockByTaskID(int taskId)
    {
        return m_byTask.ContainsKey(taskId);
    }

    public string GetName(int taskId)
    {
        UnlockTipsDef def;
        return m_byTask.TryGetValue(taskId, out def) ? Helpers.Language(def.m_str) : string.Empty;
    }

    public string GetIcon(int taskId)
    {
        UnlockTipsDef def;
        return m_byTask.TryGetValue(taskId, out def) ? def.m_icon : string.Empty;
    }

    /// <summary>
    /// The id of a level function that has opened since the last check (0 when none); each is
    /// reported once.
    /// </summary>
    public int CheckSpecialUnlock()
    {
        foreach (UnlockTipsDef def in SpecialDic.Values)
        {
            if (!m_specialOpen.Contains(def.m_id) && IsOpen(def))
            {
                m_specialOpen.Add(def.m_id);
                return def.m_id;
            }
        }
        return 0;
    }

    private bool IsOpen(UnlockTipsDef def)
    {
        if (def.m_type == TaskUnlock)
            return TaskManager.instance.IsCompleteTask(def.m_endId);
        return GameGlobalData.instance.playerData.m_info.m_level >= def.m_endId;
    }
}
