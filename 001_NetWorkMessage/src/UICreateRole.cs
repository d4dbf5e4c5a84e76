using SingleInstance;

/// <summary>
/// Panel of the role creation screen; its view's CreateRole fills itself on load and on each show.
/// </summary>
public class UICreateRole : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UICreateRole";

    void Start()
    {
        base.name = Name;
        InitResource(Name, InstantiateComplete);
    }

    private void InstantiateComplete(bool state)
    {
        if (state)
        {
            SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.Create_Init);
        }
    }

    public override void Show()
    {
        base.Show();
        SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.Create_Init);
    }

    public override void Hide()
    {
        base.Hide();
        SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.Create_Hide);
    }
}
