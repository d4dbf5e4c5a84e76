using System.Collections.Generic;

/// <summary>
/// An activity with prize tiers (rows of ActivityPrizeDef): it opens and closes at the times the
/// server gives and may stay shown after closing until its acquire time, so prizes can still be
/// taken. A tier's state changes raise ActivityRewardStateChange and the reminder follows whether
/// any tier can be taken.
/// </summary>
public class RewardActivityDataBase : ActivityDataBase
{
    protected List<PrizeData> m_prize = new List<PrizeData>();
    protected int m_startTime;
    protected int m_endTime = -1;
    protected int m_acquireTime = -1;
    private TimeTask m_openTask;
    private TimeTask m_closeTask;
    private TimeTask m_hideTask;

    public RewardActivityDataBase(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.RewardUsual;
        if (def != null)
        {
            foreach (ActivityPrizeDef prizeDef in ActivityPrizeDefManager.instance.GetPrizes(def.m_iD))
            {
                m_prize.Add(CreatePrize(prizeDef));
            }
        }
    }

    protected virtual PrizeData CreatePrize(ActivityPrizeDef def)
    {
        return new PrizeData(def);
    }

    public List<PrizeData> prize
    {
        get { return m_prize; }
    }

    public int startTime
    {
        get { return m_startTime; }
    }

    /// <summary>
    /// End time in server seconds; -1 when the activity has no end.
    /// </summary>
    public int endTime
    {
        get { return m_endTime; }
    }

    /// <summary>
    /// Time until which prizes can still be taken after the end; -1 when none was given.
    /// </summary>
    public int acquireTime
    {
        get { return m_acquireTime; }
    }

    /// <summary>
    /// Shown while open, and after the end until the acquire time.
    /// </summary>
    public override bool isShow
    {
        get { return m_state == ActivityState_Type.Open || m_acquireTime > Helpers.serverTime; }
    }

    /// <summary>
    /// The tier with this index (from 1), or null.
    /// </summary>
    public PrizeData GetActivityPrizeData(int prizeIndex)
    {
        foreach (PrizeData prize in m_prize)
        {
            if (prize.prizeIndex == prizeIndex)
            {
                return prize;
            }
        }
        return null;
    }

    public void RewardStateChange(int prizeIndex, ActivityPrizeState_Type prizeState)
    {
        RewardStateChange(prizeIndex, prizeState, true);
    }

    /// <summary>
    /// Sets a tier's state; with notify false the caller reports the batch itself.
    /// </summary>
    public void RewardStateChange(int prizeIndex, ActivityPrizeState_Type prizeState, bool notify)
    {
        PrizeData prize = GetActivityPrizeData(prizeIndex);
        if (prize == null || prize.prizeState == prizeState)
        {
            return;
        }
        prize.prizeState = prizeState;
        if (notify)
        {
            RewardStateChange();
        }
    }

    /// <summary>
    /// Reports a change of the tiers: the reminder is on while a tier can be taken.
    /// </summary>
    protected virtual void RewardStateChange()
    {
        bool can = false;
        foreach (PrizeData prize in m_prize)
        {
            if (prize.prizeState == ActivityPrizeState_Type.Can)
            {
                can = true;
                break;
            }
        }
        m_reminder = can && isShow;
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityRewardStateChange, id);
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityRewardReminder, id);
    }

    public void StateChange()
    {
        RewardStateChange();
    }

    public override void WillOpen(int startTime, int endTime)
    {
        base.WillOpen(startTime, endTime);
        m_startTime = startTime;
        m_endTime = endTime;
        DailyActivityDataBase.Schedule(startTime, endTime, Open, Close, ref m_openTask, ref m_closeTask);
    }

    public override void WillOpen(int acquireTime)
    {
        base.WillOpen(acquireTime);
        m_acquireTime = acquireTime;
        TimeTaskManager.instance.RemoveTask(m_hideTask);
        long now = Helpers.serverTime;
        if (acquireTime > now)
        {
            // When the acquire time passes the activity leaves its tab.
            m_hideTask = TimeTaskManager.instance.AddTask(o => Hide(), acquireTime - now);
        }
    }

    public override void Open()
    {
        base.Open();
        state = ActivityState_Type.Open;
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityRewardOpen, id);
        RewardStateChange();
    }

    public override void Close()
    {
        base.Close();
        state = ActivityState_Type.Close;
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityRewardClose, id);
        RewardStateChange();
    }

    private void Hide()
    {
        m_reminder = false;
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityRewardClose, id);
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityRewardReminder, id);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        TimeTaskManager.instance.RemoveTask(m_openTask);
        TimeTaskManager.instance.RemoveTask(m_closeTask);
        TimeTaskManager.instance.RemoveTask(m_hideTask);
    }
}
