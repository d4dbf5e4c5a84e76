/// <summary>
/// A prize-tier activity shown on the general reward panel; with tips the panel also offers a
/// press-and-hold box with the activity's details and the player's progress.
/// </summary>
public class RewardUsualActivityDataBase : RewardActivityDataBase
{
    protected bool m_tips;

    public RewardUsualActivityDataBase(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.RewardUsual;
    }

    public bool tips
    {
        get { return m_tips; }
    }
}
