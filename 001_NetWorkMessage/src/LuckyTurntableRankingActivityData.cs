/// <summary>
/// Lucky turntable ranking activity.
/// </summary>
public class LuckyTurntableRankingActivityData : RankingActivityDataBase
{
    public LuckyTurntableRankingActivityData(ActivityDef def) : base(def)
    {
    }
}
