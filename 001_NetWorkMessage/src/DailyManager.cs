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
