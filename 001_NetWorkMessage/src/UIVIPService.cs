/// <summary>
/// Panel of the VIP service contact.
/// </summary>
public class UIVIPService : UICloseOnlyPanel<UIVIPService>
{
}
