/// <summary>
/// Level upgrade activity: a tier can be taken once the player's level reaches its condition. Once every tier is taken the activity is complete and leaves its tab.
/// </summary>
public class UpgradeLevelActivityData : RewardUsualActivityDataBase
{
    public UpgradeLevelActivityData(ActivityDef def) : base(def)
    {
        m_isHaveCountdown = true;
    }

    public bool complete
    {
        get { return m_prize.TrueForAll(p => p.prizeState == ActivityPrizeState_Type.Yet); }
    }

    public override bool isShow
    {
        get { return base.isShow && !complete; }
    }
}
