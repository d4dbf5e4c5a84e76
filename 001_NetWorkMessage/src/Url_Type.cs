/// <summary>
/// Two link kinds: Url_Player at 0 and Url_Prop at 1.
/// </summary>
public enum Url_Type
{
	Url_Player = 0,
	Url_Prop = 1
}
