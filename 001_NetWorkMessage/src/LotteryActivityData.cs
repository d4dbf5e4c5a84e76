/// <summary>
/// Daily lottery: its entry button (Lottery) follows this data; canReceiveReward says today's
/// reward may still be taken.
/// </summary>
public class LotteryActivityData : DailyActivityDataBase
{
    private bool m_canReceiveReward;

    public LotteryActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.None;
        Lottery.m_data = this;
    }

    public bool canReceiveReward
    {
        get { return m_canReceiveReward; }
        set { m_canReceiveReward = value; }
    }

    public override void WillOpen(int startTime, int endTime)
    {
        base.WillOpen(startTime, endTime);
        UIEventManager.instance.OnEvent(UIEventEnum.LotteryWillOpen);
    }

    public override void Open()
    {
        base.Open();
        UIEventManager.instance.OnEvent(UIEventEnum.LotteryOpen);
    }

    public override void Close()
    {
        base.Close();
        UIEventManager.instance.OnEvent(UIEventEnum.LotteryClose);
    }
}
