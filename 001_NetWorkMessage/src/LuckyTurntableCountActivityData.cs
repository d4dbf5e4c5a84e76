/// <summary>
/// Lucky turntable count activity: tiers by the number of turns.
/// </summary>
public class LuckyTurntableCountActivityData : RewardUsualActivityDataBase
{
    public LuckyTurntableCountActivityData(ActivityDef def) : base(def)
    {
    }
}
