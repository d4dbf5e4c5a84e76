/// <summary>
/// Daily guild treasure activity: its target panel shows the drops and counts down to the end.
/// </summary>
public class FamTreasureActivityData : DailyUsualActivityDataBase
{
    public FamTreasureActivityData(ActivityDef def) : base(def)
    {
    }

    public override void WillOpen(int startTime, int endTime)
    {
        base.WillOpen(startTime, endTime);
        UIEventManager.instance.OnEvent<DailyActivityDataBase>(UIEventEnum.ActivityAwardUpdate, this);
    }

    public override void Open()
    {
        base.Open();
        UIEventManager.instance.OnEvent<DailyActivityDataBase>(UIEventEnum.ActivityAwardOpen, this);
    }
}
