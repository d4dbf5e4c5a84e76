/// <summary>
/// Panel of the privilege copies.
/// </summary>
public class UIPrerogativeCopy : UICloseOnlyPanel<UIPrerogativeCopy>
{
}
