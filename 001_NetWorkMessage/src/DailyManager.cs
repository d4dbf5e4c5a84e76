using System.Collections.Generic;

/// <summary>
/// The player's daily liveness: points earned today, the most that can be earned, the reward tiers
/// (each reached at m_def.m_liveness points) and which tiers are claimed (bit m_def.m_id of
/// m_livenessAward).
/// </summary>
public class DailyManager : SingleInstance<DailyManager>
{
    public int m_livenessNow;
    public int m_maxLiveness;
    public int m_livenessAward;
    public Dictionary<int, LivenessInfo> m_livenessList = new Dictionary<int, LivenessInfo>();
    private List<DailyInfoData> m_dailyList;

    /// <summary>
    /// The daily goals of the Daily table in id order, each with how often it was done today
    /// (from 0: no message of the game reports it).
    /// </summary>
    public List<DailyInfoData> dailyList
    {
        get
        {
            if (m_dailyList == null)
            {
                m_dailyList = new List<DailyInfoData>();
                foreach (DailyDef def in DailyDefManager.instance.data.Values)
                    m_dailyList.Add(new DailyInfoData(def, 0));
                m_dailyList.Sort((a, b) => a.m_def.m_id.CompareTo(b.m_def.m_id));
            }
            return m_dailyList;
        }
    }

    /// <summary>
    /// One reward tier.
    /// </summary>
    public class LivenessDef
    {
        public int m_id;
        public int m_liveness;
    }

    public class LivenessInfo
    {
        public LivenessDef m_def;
    }
}
