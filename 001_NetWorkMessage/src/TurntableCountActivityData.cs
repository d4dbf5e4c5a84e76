/// <summary>
/// Lucky wheel count activity: tiers by the number of turns, which the server counts.
/// </summary>
public class TurntableCountActivityData : RewardUsualActivityDataBase
{
    private int m_count;

    public TurntableCountActivityData(ActivityDef def) : base(def)
    {
    }

    public int count
    {
        get { return m_count; }
        set { m_count = value; }
    }
}
