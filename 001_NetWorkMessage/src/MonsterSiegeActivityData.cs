/// <summary>
/// Daily monster siege activity.
/// </summary>
public class MonsterSiegeActivityData : DailyUsualActivityDataBase
{
    public MonsterSiegeActivityData(ActivityDef def) : base(def)
    {
    }
}
