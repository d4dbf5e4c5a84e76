/// <summary>
/// Fighting power ranking activity.
/// </summary>
public class FightingRankingActivityData : RankingActivityDataBase
{
    public FightingRankingActivityData(ActivityDef def) : base(def)
    {
    }
}
