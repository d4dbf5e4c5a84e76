using System.Collections.Generic;

/// <summary>
/// A VIP level's rewards for the privilege window: the one-time reward (vipReward, state) and the
/// daily reward (DailyReward, dailyState), from the level's row of VipDef.
/// </summary>
public class VIP
{
    public VipAwardState_Type m_state;
    public VipAwardState_Type m_dailyState;

    private int m_level;
    private List<PropData> m_vipReward = new List<PropData>();
    private List<PropData> m_dailyReward = new List<PropData>();

    public VipAwardState_Type state
    {
        get { return m_state; }
    }

    public VipAwardState_Type dailyState
    {
        get { return m_dailyState; }
    }

    public List<PropData> vipReward
    {
        get { return m_vipReward; }
    }

    public List<PropData> DailyReward
    {
        get { return m_dailyReward; }
    }

    public void SetState(VipAwardState_Type state)
    {
        m_state = state;
    }

    public void SetDailyState(VipAwardState_Type state)
    {
        m_dailyState = state;
    }

    /// <summary>
    /// The row of this level, or null.
    /// </summary>
    public VipDef GetInfo()
    {
        foreach (VipDef def in VipDefManager.instance.data.Values)
        {
            if (def.m_viplevel == m_level)
            {
                return def;
            }
        }
        return null;
    }

    /// <summary>
    /// Loads the level's row and one-time reward.
    /// </summary>
    public void Init(long level)
    {
        m_level = (int)level;
        VipDef def = GetInfo();
        m_vipReward = PrizeData.ParseProps(def == null ? null : def.m_vip_award);
    }

    public void Init(int level, VipAwardState_Type state)
    {
        m_state = state;
        Init(level);
    }

    public void InitDaily(int level, VipAwardState_Type state)
    {
        m_level = level;
        m_dailyState = state;
        VipDef def = GetInfo();
        m_dailyReward = PrizeData.ParseProps(def == null ? null : def.m_daily_award);
    }
}
