/// <summary>
/// Four worship kinds numbered from 1, so 0 names no member.
/// </summary>
public enum Worship_Type
{
	Flower = 1,
	RottenEgg = 2,
	Coin = 3,
	Gold = 4
}
