/// <summary>
/// Loads the "UIDailyActivity" resource and raises ActivityDailyShow once loading succeeds and on
/// each Show, and ActivityDailyHide on Hide. SetCommand treats its command as an activity id and
/// asks ActivityManager to jump to that daily activity.
/// </summary>
public class UIDailyActivity : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    #region Const
    private const string Name = "UIDailyActivity";
    #endregion

    #region Function
    /// <summary>
    /// 唯一初始化
    /// </summary>
    private void Start()
    {
        name = Name;
        InitResource(Name, InstantiateComplete);
    }
    private void InstantiateComplete(bool state)
    {
        if (state)
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ActivityDailyShow);
        }
    }
    public override void Show()
    {
        base.Show();
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ActivityDailyShow);
    }
    public override void Hide()
    {
        base.Hide();
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ActivityDailyHide);
    }
    public override bool IsShield()
    {
        return true;
    }
    public override bool NeedProperty()
    {
        return true;
    }
    public override void SetCommand(string command)
    {
        base.SetCommand(command);
        int index = 0;
        // Non-numeric commands are ignored; a numeric one is looked up with GetActivity before
        // skipping to it.
        if (int.TryParse(command, out index))
        {
            SingleInstance.SingleInstance<ActivityManager>.instance.SkipToDailyActivity(SingleInstance.SingleInstance<ActivityManager>.instance.GetActivity(index));
        }
    }
    #endregion
}
