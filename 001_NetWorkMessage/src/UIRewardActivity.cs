/// <summary>
/// Window of the reward and limited-time activities (the tab is ActivityManager.tabType); like
/// UIDailyActivity it raises the show and hide events its content (ActivityPanelGroup) follows.
/// </summary>
public class UIRewardActivity : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIRewardActivity";

    private void Start()
    {
        name = Name;
        InitResource(Name, InstantiateComplete);
    }

    private void InstantiateComplete(bool state)
    {
        if (state)
        {
            UIEventManager.instance.OnEvent(UIEventEnum.ActivityRewardShow);
        }
    }

    public override void Show()
    {
        base.Show();
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityRewardShow);
    }

    public override void Hide()
    {
        base.Hide();
        UIEventManager.instance.OnEvent(UIEventEnum.ActivityRewardHide);
    }

    public override bool IsShield()
    {
        return true;
    }

    public override bool NeedProperty()
    {
        return true;
    }
}
