/// <summary>
/// Wing activity: a tier can be taken once the wing's quality reaches its condition. Once every tier is taken the activity is complete and leaves its tab.
/// </summary>
public class WingActivityData : RewardUsualActivityDataBase
{
    public WingActivityData(ActivityDef def) : base(def)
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
