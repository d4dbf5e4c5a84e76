/// <summary>
/// Panel of the one-yuan purchase offer.
/// </summary>
public class UIOnePay : UICloseOnlyPanel<UIOnePay>
{
}
