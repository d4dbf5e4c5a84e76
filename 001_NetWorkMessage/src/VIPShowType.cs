/// <summary>
/// Two display modes: Privilege at 0 and Prepaid at 1.
/// </summary>
public enum VIPShowType
{
	Privilege = 0,
	Prepaid = 1
}
