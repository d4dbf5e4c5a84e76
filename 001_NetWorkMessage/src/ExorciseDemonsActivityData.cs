/// <summary>
/// Daily exorcise demons activity. Its panel shows the first drop with the activity's count (the
/// first drop's own count) and the time left; opening tells the panel.
/// </summary>
public class ExorciseDemonsActivityData : DailyUsualActivityDataBase
{
    public int number;

    public ExorciseDemonsActivityData(ActivityDef def) : base(def)
    {
        number = props.Count > 0 ? props[0].number : 0;
    }

    public override void Open()
    {
        base.Open();
        UIEventManager.instance.OnEvent<ExorciseDemonsActivityData>(UIEventEnum.ExorciseDemonsOpen, this);
    }
}
