/// <summary>
/// Daily spending activity: tiers by today's spending. The details box shows the amount.
/// </summary>
public class DailyExpendActivityData : RewardUsualActivityDataBase
{
    private int m_dailyExpendNum;

    public DailyExpendActivityData(ActivityDef def) : base(def)
    {
        m_tips = true;
        m_isHaveCountdown = true;
    }

    public int dailyExpendNum
    {
        get { return m_dailyExpendNum; }
        set { m_dailyExpendNum = value; }
    }
}
