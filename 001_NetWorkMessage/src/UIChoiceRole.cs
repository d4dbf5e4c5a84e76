using SingleInstance;

/// <summary>
/// Panel of the role choice screen; its view's ChoiceRole fills itself on load and on each show.
/// </summary>
public class UIChoiceRole : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIChoiceRole";

    void Start()
    {
        base.name = Name;
        InitResource(Name, InstantiateComplete);
    }

    private void InstantiateComplete(bool state)
    {
        if (state)
        {
            SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.Choie_Init);
        }
    }

    public override void Show()
    {
        base.Show();
        SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.Choie_Init);
    }

    public override void Hide()
    {
        base.Hide();
        SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.Choie_Hide);
    }
}
