/// <summary>
/// Daily kung fu contest.
/// </summary>
public class KungFuActivityData : DailyUsualActivityDataBase
{
    public KungFuActivityData(ActivityDef def) : base(def)
    {
    }
}
