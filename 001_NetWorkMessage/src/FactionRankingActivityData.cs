/// <summary>
/// Guild ranking activity.
/// </summary>
public class FactionRankingActivityData : RankingActivityDataBase
{
    public FactionRankingActivityData(ActivityDef def) : base(def)
    {
    }
}
