/// <summary>
/// Month card activity: its two cards are the def's first two card groups.
/// </summary>
public class MonthCardActivityData : PointCardActivityDataBase
{
    public MonthCardActivityData(ActivityDef def) : base(def)
    {
    }
}
