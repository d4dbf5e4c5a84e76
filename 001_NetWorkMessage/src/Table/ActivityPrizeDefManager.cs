using System.Collections.Generic;
using ProTable;

/// <summary>
/// The ActivityPrize table, rows keyed by m_iD.
/// </summary>
public class ActivityPrizeDefManager : DefManager<ActivityPrizeDefManager, ActivityPrizeDef>
{
    public ActivityPrizeDefManager() : base("ActivityPrizeDef", def => def.m_iD) { }

    /// <summary>
    /// The prize tiers of an activity, by m_order.
    /// </summary>
    public List<ActivityPrizeDef> GetPrizes(int activityId)
    {
        List<ActivityPrizeDef> prizes = new List<ActivityPrizeDef>();
        foreach (ActivityPrizeDef def in data.Values)
        {
            if (def.m_activityId == activityId)
            {
                prizes.Add(def);
            }
        }
        prizes.Sort((a, b) => a.m_order.CompareTo(b.m_order));
        return prizes;
    }
}
