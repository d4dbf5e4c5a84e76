using System.Collections.Generic;
using UnityEngine;
using SingleInstance;

/// <summary>
/// The monsters in view by server id.
/// </summary>
public class MonsterManager : SingleInstance<MonsterManager>
{
    public Dictionary<long, MonsterBase> dic = new Dictionary<long, MonsterBase>();

    public void Add(MonsterBase monster)
    {
        dic[monster.m_info.m_ID] = monster;
    }

    public void Remove(long id)
    {
        dic.Remove(id);
    }

    public void Clear()
    {
        dic.Clear();
    }

    public MonsterBase Find(long id)
    {
        MonsterBase monster;
        dic.TryGetValue(id, out monster);
        return monster;
    }

    /// <summary>
    /// The nearest live monster within range of pos, or null; with a task whose target is a kill,
    /// only monsters of the kind it counts.
    /// </summary>
    public MessageCharacterController GetNear(Vector3 pos, float range, Task task = null)
    {
        int species = 0;
        if (task != null && task.taskTarget is KillMonster)
        {
            species = ((KillMonster)task.taskTarget).species;
        }
        return CharacterManager.GetNear(dic.Values, pos, range,
            monster => monster.m_info.m_HP > 0 && (species == 0 || monster.m_info.m_configID == species));
    }

    /// <summary>
    /// Adds every live monster within range of pos with its distance.
    /// </summary>
    public void GetNearList(ref Dictionary<MessageCharacterController, float> list, Vector3 pos, float range)
    {
        CharacterManager.GetNearList(dic.Values, ref list, pos, range);
    }

    public List<MiniPosInfo> GetMonsterPos(float range)
    {
        return CharacterManager.GetPosInRange(dic.Values, range);
    }
}
