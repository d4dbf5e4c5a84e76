/// <summary>
/// Six sprites, 0 to 5, pairing reached and unreached prize icons with their buttons.
/// </summary>
public enum UIRewardActivitySprite
{
	ListButtonNormal = 0,
	ListButtonDisabled = 1,
	PrizeReachIcon = 2,
	PrizeReachButton = 3,
	PrizeNotReachedIcon = 4,
	PrizeNotReachedButton = 5
}
