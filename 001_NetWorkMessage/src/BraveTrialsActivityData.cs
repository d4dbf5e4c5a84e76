/// <summary>
/// Daily brave trials activity. Its panel shows the first drop with the activity's count (the
/// first drop's own count) and the time left; opening tells the panel.
/// </summary>
public class BraveTrialsActivityData : DailyUsualActivityDataBase
{
    public int number;

    public BraveTrialsActivityData(ActivityDef def) : base(def)
    {
        number = props.Count > 0 ? props[0].number : 0;
    }

    public override void Open()
    {
        base.Open();
        UIEventManager.instance.OnEvent<BraveTrialsActivityData>(UIEventEnum.BraveTrialsOpen, this);
    }
}
