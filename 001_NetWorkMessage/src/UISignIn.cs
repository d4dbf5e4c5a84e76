/// <summary>
/// Sign-in panel controller that makes the SignIn view rebuild from SIDM by firing SignIn_Init
/// after its resource loads and again on each Show.
/// </summary>
public class UISignIn : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    const string Name = "UISignIn";

    void Start()
    {
        this.name = Name;
        this.InitResource(Name, InstantiateComplete);
    }

    private void InstantiateComplete(bool isComplete)
    {
        if (isComplete)
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SignIn_Init);
        }
    }

    public override void Show()
    {
        base.Show();
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SignIn_Init);
    }

    public override bool IsShield()
    {
        return true;
    }
}
