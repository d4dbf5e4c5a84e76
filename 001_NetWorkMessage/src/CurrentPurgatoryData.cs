using System.Collections.Generic;

/// <summary>
/// The purgatory floor being fought: its kill goals, keyed by their place in the floor's
/// m_boss_id ("monsterId,count;..."), and its rewards.
/// </summary>
public class CurrentPurgatoryData : SingleInstance<CurrentPurgatoryData>
{
    public int current;
    public Dictionary<int, TargetMonster> monster = new Dictionary<int, TargetMonster>();
    public List<PropData> prop = new List<PropData>();

    /// <summary> Takes floor n's goals (none killed yet) and rewards. </summary>
    public void Set(int n)
    {
        current = n;
        monster.Clear();
        prop.Clear();
        EndlessPurgatoryData data = EndlessPurgatoryManager.instance.Get(n);
        if (data == null)
        {
            return;
        }
        prop.AddRange(data.prop);
        string[] groups = data.copy.m_boss_id.Split(';');
        for (int i = 0; i < groups.Length; i++)
        {
            string[] cell = groups[i].Split(',');
            int id, count;
            if (cell.Length == 2 && int.TryParse(cell[0], out id) && int.TryParse(cell[1], out count))
            {
                MonsterPropertyDef def = MonsterPropertyDefManager.instance.GetDataByID(id);
                monster.Add(i, new TargetMonster(def != null ? Helpers.Language(def.m_monster_name) : id.ToString(), count, id));
            }
        }
    }

    /// <summary> The server's kill count for goal type. </summary>
    public void UpdateNumber(int type, int number)
    {
        TargetMonster target;
        if (monster.TryGetValue(type, out target))
        {
            target.currentNumber = number;
        }
    }
}
