/// <summary>
/// Window of the daily lottery, opened by its entry button with the command "open:!".
/// </summary>
public class UILottery : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UILottery";

    private void Start()
    {
        name = Name;
        InitResource(Name, null);
    }

    public override bool IsShield()
    {
        return true;
    }
}
