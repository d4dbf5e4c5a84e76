/// <summary>
/// Daily total payment activity: tiers by today's total payment. The details box shows the amount.
/// </summary>
public class DailyTotalPaycheckActivityData : RewardUsualActivityDataBase
{
    private int m_totalPaycheckNum;

    public DailyTotalPaycheckActivityData(ActivityDef def) : base(def)
    {
        m_tips = true;
        m_isHaveCountdown = true;
    }

    public int totalPaycheckNum
    {
        get { return m_totalPaycheckNum; }
        set { m_totalPaycheckNum = value; }
    }
}
