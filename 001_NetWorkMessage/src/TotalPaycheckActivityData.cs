/// <summary>
/// Total payment activity: tiers by the amount paid while it runs. The details box shows the amount.
/// </summary>
public class TotalPaycheckActivityData : RewardUsualActivityDataBase
{
    private int m_totalPaycheckNum;

    public TotalPaycheckActivityData(ActivityDef def) : base(def)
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
