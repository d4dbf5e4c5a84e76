/// <summary>
/// Online reward: a tier can be taken once the day's online time (ActivityManager.onlineTime, in
/// seconds) reaches its condition.
/// </summary>
public class OnlineActivityData : RewardUsualActivityDataBase
{
    private TimeTask m_task;

    public OnlineActivityData(ActivityDef def) : base(def)
    {
    }

    /// <summary>
    /// Plans the next update for the moment the online time reaches the next tier not yet
    /// reached.
    /// </summary>
    public void OpenTimeUpdate()
    {
        TimeTaskManager.instance.RemoveTask(m_task);
        m_task = null;
        int online = ActivityManager.instance.onlineTime;
        int next = int.MaxValue;
        foreach (PrizeData prize in m_prize)
        {
            if (prize.prizeState == ActivityPrizeState_Type.Not && prize.condition > online && prize.condition < next)
            {
                next = prize.condition;
            }
        }
        if (next != int.MaxValue)
        {
            m_task = TimeTaskManager.instance.AddTask(o =>
            {
                UpdateOnlineTime();
                OpenTimeUpdate();
            }, next - online);
        }
    }

    /// <summary>
    /// Tiers not reached whose time has come become Can.
    /// </summary>
    public void UpdateOnlineTime()
    {
        int online = ActivityManager.instance.onlineTime;
        foreach (PrizeData prize in m_prize)
        {
            if (prize.prizeState == ActivityPrizeState_Type.Not && prize.condition <= online)
            {
                RewardStateChange(prize.prizeIndex, ActivityPrizeState_Type.Can);
            }
        }
    }

    /// <summary>
    /// A new day: every tier is back to not reached, then the current online time applies.
    /// </summary>
    public void ResetState()
    {
        foreach (PrizeData prize in m_prize)
        {
            prize.prizeState = ActivityPrizeState_Type.Not;
        }
        RewardStateChange();
        UpdateOnlineTime();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        TimeTaskManager.instance.RemoveTask(m_task);
    }
}
