/// <summary>
/// Wing ranking activity.
/// </summary>
public class WingRankingActivityData : RankingActivityDataBase
{
    public WingRankingActivityData(ActivityDef def) : base(def)
    {
    }
}
