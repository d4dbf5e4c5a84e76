/// <summary>
/// Window of the daily goals (its entries are UIDailyNode), opened from the top right buttons.
/// </summary>
public class UIDaily : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIDaily";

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
