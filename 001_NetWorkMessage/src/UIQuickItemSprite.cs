/// <summary>
/// Two sprite states: Select at 0 and UnSelect at 1.
/// </summary>
public enum UIQuickItemSprite
{
	Select = 0,
	UnSelect = 1
}
