/// <summary>
/// Seven days target: its entry button (SevenDaysTarget) follows this data.
/// </summary>
public class SevenDaysTargetActivityData : DailyActivityDataBase
{
    public SevenDaysTargetActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.None;
        // Registers itself on the static SevenDaysTarget.m_data. The last instance constructed is
        // the one the button follows.
        SevenDaysTarget.m_data = this;
    }

    /// <summary>
    /// Each override calls base first, so listeners of the event see the state the base class has
    /// just set.
    /// </summary>
    public override void WillOpen(int startTime, int endTime)
    {
        base.WillOpen(startTime, endTime);
        UIEventManager.instance.OnEvent(UIEventEnum.SevenDaysWillOpen);
    }

    public override void Open()
    {
        base.Open();
        UIEventManager.instance.OnEvent(UIEventEnum.SevenDaysOpen);
    }

    public override void Close()
    {
        base.Close();
        UIEventManager.instance.OnEvent(UIEventEnum.SevenDaysClose);
    }
}
