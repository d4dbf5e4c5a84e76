/// <summary>
/// Window of the daily lottery, opened by its entry button with the command "open:!".
/// </summary>
public class UILottery : UICloseOnlyPanel<UILottery>
{
    public override bool IsShield()
    {
        return true;
    }
}
