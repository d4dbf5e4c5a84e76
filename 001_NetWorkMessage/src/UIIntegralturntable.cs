/// <summary>
/// Panel of the score turntable.
/// </summary>
public class UIIntegralturntable : UICloseOnlyPanel<UIIntegralturntable>
{
}
