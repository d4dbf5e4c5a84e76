using System.Collections.Generic;
using UnityEngine;
using SingleInstance;

/// <summary>
/// The NPCs in view by server id; CurrentNpc is the one the player talks to.
/// </summary>
public class NpcManager : SingleInstance<NpcManager>
{
    public Dictionary<long, NPCBase> dic = new Dictionary<long, NPCBase>();

    public NPCBase CurrentNpc;

    public void Add(NPCBase npc)
    {
        dic[npc.m_info.m_ID] = npc;
        RefreshState(npc);
    }

    public void Remove(long id)
    {
        NPCBase npc;
        if (dic.TryGetValue(id, out npc))
        {
            dic.Remove(id);
            if (CurrentNpc == npc)
            {
                CurrentNpc = null;
            }
        }
    }

    public void Clear()
    {
        dic.Clear();
        CurrentNpc = null;
    }

    /// <summary>
    /// The NPC of a table row (NpcDef id) in view, or null.
    /// </summary>
    public NPCBase Find(int npcDataID)
    {
        foreach (NPCBase npc in dic.Values)
        {
            if (npc.m_def != null && npc.m_def.m_id == npcDataID)
            {
                return npc;
            }
        }
        return null;
    }

    /// <summary>
    /// Gathering points within distance of the main character, with their distances.
    /// </summary>
    public List<AutoPick.Picker> GetPickNpc(float distance = float.MaxValue)
    {
        List<AutoPick.Picker> list = new List<AutoPick.Picker>();
        MainCharacter main = MonoSingleInstanceNoCreate<MainCharacter>.instance;
        if (main == null || main.m_control == null)
        {
            return list;
        }
        Vector3 pos = main.m_control.transform.position;
        foreach (NPCBase npc in dic.Values)
        {
            if (!npc.IsGather)
            {
                continue;
            }
            float d = Vector3.Distance(pos, npc.transform.position);
            if (d <= distance)
            {
                list.Add(new AutoPick.Picker(npc, d));
            }
        }
        return list;
    }

    /// <summary>
    /// Mini map points of the NPCs within range of the main character.
    /// </summary>
    public List<MiniPosInfo> GetNpcPos(float range)
    {
        return CharacterManager.GetPosInRange(dic.Values, range);
    }

    /// <summary>
    /// A task's state changed: the marks of its start and end NPCs are shown again.
    /// </summary>
    public void SetState(int startNpc, int endNpc)
    {
        NPCBase npc = Find(startNpc);
        if (npc != null)
        {
            RefreshState(npc);
        }
        npc = Find(endNpc);
        if (npc != null)
        {
            RefreshState(npc);
        }
    }

    /// <summary>
    /// An NPC shows "complete" for a task it ends that can be handed in, else "can receive" for a
    /// task it starts that can be taken, else no mark; daily tasks have their own marks.
    /// </summary>
    void RefreshState(NPCBase npc)
    {
        int id = npc.m_def == null ? 0 : npc.m_def.m_id;
        CommonEnum.NPC_State_Type state = 0;
        foreach (Task task in SingleInstance<TaskManager>.instance.getList)
        {
            if (task.endNpc == id && task.taskState == TaskState.TaskCanComplete)
            {
                state = task.taskMainType == CommonEnum.Task_Type.Daily ? CommonEnum.NPC_State_Type.Daily_Completed : CommonEnum.NPC_State_Type.MainFeeder_Completed;
                break;
            }
        }
        if (state == 0)
        {
            foreach (Task task in SingleInstance<TaskManager>.instance.getCanList)
            {
                if (task.startNpc == id)
                {
                    state = task.taskMainType == CommonEnum.Task_Type.Daily ? CommonEnum.NPC_State_Type.Daily_CanReceived : CommonEnum.NPC_State_Type.MainFeeder_CanReceived;
                    break;
                }
            }
        }
        npc.SetState(state);
    }
}
