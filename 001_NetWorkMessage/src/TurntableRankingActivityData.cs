/// <summary>
/// Lucky wheel ranking activity.
/// </summary>
public class TurntableRankingActivityData : RankingActivityDataBase
{
    public TurntableRankingActivityData(ActivityDef def) : base(def)
    {
    }
}
