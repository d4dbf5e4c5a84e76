/// <summary>
/// Year card activity.
/// </summary>
public class YearCardActivityData : PointCardActivityDataBase
{
    public YearCardActivityData(ActivityDef def) : base(def)
    {
    }
}
