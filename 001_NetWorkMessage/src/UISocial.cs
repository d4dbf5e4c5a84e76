/// <summary>
/// Social panel (friends, mail).
/// </summary>
public class UISocial : UICloseOnlyPanel<UISocial>
{
    // Opened from the folded bottom bar, it covers the main screen until closed, which brings the
    // bar's button back.
    public override bool IsShield()
    {
        return true;
    }
}
