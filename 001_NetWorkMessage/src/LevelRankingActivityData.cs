/// <summary>
/// Level ranking activity.
/// </summary>
public class LevelRankingActivityData : RankingActivityDataBase
{
    public LevelRankingActivityData(ActivityDef def) : base(def)
    {
    }
}
