using System.Collections.Generic;
using ProtoNetWorkMessage;
using SingleInstance;

/// <summary>
/// The world bosses of the WorldBoss table and their state. A boss is alive once the respawn time
/// the server gave (the boss info messages, by monster id) has passed; until then it counts down.
/// Bosses of the highest monster grade (3) are the rare ones, the others the elites.
/// </summary>
public class WorldBossManager : SingleInstance<WorldBossManager>
{
    private const int RareGrade = 3;

    private List<WorldBossInfo> m_list = new List<WorldBossInfo>();
    private List<WorldBossInfo> m_rare = new List<WorldBossInfo>();
    private List<WorldBossInfo> m_elites = new List<WorldBossInfo>();

    public WorldBossManager()
    {
        List<WorldBossDef> defs = new List<WorldBossDef>(WorldBossDefManager.instance.data.Values);
        defs.Sort((a, b) => a.m_id.CompareTo(b.m_id));
        foreach (WorldBossDef def in defs)
        {
            WorldBossInfo info = new WorldBossInfo();
            info.m_def = def;
            UpdateState(info);
            m_list.Add(info);
            MonsterPropertyDef monster = MonsterPropertyDefManager.instance.GetDataByID(def.m_id);
            if (monster != null && monster.m_monster_type >= RareGrade)
            {
                m_rare.Add(info);
            }
            else
            {
                m_elites.Add(info);
            }
        }
    }

    public List<WorldBossInfo> GetList()
    {
        return m_list;
    }

    public List<WorldBossInfo> GetRareList()
    {
        return m_rare;
    }

    public List<WorldBossInfo> GetElitesList()
    {
        return m_elites;
    }

    public bool HavBossAlive()
    {
        return m_list.Exists(info => info.m_bAlive);
    }

    /// <summary> Takes the bosses' latest respawn times and tells the boss lists and reminders. </summary>
    public void Refresh()
    {
        foreach (WorldBossInfo info in m_list)
        {
            UpdateState(info);
        }
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Ref_WorldListState);
        SingleInstance<UIEventManager>.instance.OnEvent<bool>(UIEventEnum.Ref_WorldListState, HavBossAlive());
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Boss_RefRem);
    }

    private static void UpdateState(WorldBossInfo info)
    {
        boss_info state = DreamlandManager.instance.GetBossInfo(info.m_def.m_id);
        info.m_bAlive = state != null && state.next_time <= Helpers.serverTime;
        info.m_line = state != null ? state.line_id : 0;
        // A boss not alive always has a countdown for its node to show (none known yet: nothing left).
        info.m_count = info.m_bAlive ? null : new SystemTimeSpan(state != null ? state.next_time : 0);
    }
}
