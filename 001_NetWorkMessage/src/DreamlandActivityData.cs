/// <summary>
/// Daily dreamland activity.
/// </summary>
public class DreamlandActivityData : DailyUsualActivityDataBase
{
    public DreamlandActivityData(ActivityDef def) : base(def)
    {
    }
}
