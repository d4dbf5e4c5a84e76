/// <summary>
/// Wing panel.
/// </summary>
public class UIWing : UICloseOnlyPanel<UIWing>
{
    // Opened from the folded bottom bar, it covers the main screen until closed, which brings the
    // bar's button back.
    public override bool IsShield()
    {
        return true;
    }
}
