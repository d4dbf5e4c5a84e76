/// <summary>
/// Panel of the seven-day high award activity.
/// </summary>
public class UIHighAwards : UICloseOnlyPanel<UIHighAwards>
{
}
