/// <summary>
/// Total spending activity: tiers by the amount spent while it runs. The details box shows the amount.
/// </summary>
public class TotalExpendActivityData : RewardUsualActivityDataBase
{
    private int m_totalExpendNum;

    public TotalExpendActivityData(ActivityDef def) : base(def)
    {
        m_tips = true;
        m_isHaveCountdown = true;
    }

    public int totalExpendNum
    {
        get { return m_totalExpendNum; }
        set { m_totalExpendNum = value; }
    }
}
