/// <summary>
/// A ranking activity: prize tiers by rank, shown on the ranking panel with a countdown; update
/// flips on each panel refresh, which asks the server for the rank rewards every other time.
/// </summary>
public class RankingActivityDataBase : RewardActivityDataBase
{
    private bool m_update;

    public RankingActivityDataBase(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.Ranking;
        m_isHaveCountdown = true;
    }

    public bool update
    {
        get { return m_update; }
        set { m_update = value; }
    }
}
