/// <summary>
/// Daily payment activity: tiers by today's payments. The details box shows the amount.
/// </summary>
public class DailyPaycheckActivityData : RewardUsualActivityDataBase
{
    private int m_dailyPaycheckNum;

    public DailyPaycheckActivityData(ActivityDef def) : base(def)
    {
        m_tips = true;
        m_isHaveCountdown = true;
    }

    public int dailyPaycheckNum
    {
        get { return m_dailyPaycheckNum; }
        set { m_dailyPaycheckNum = value; }
    }
}
