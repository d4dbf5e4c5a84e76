/// <summary>
/// Three stages, in order 0 to 2: Init, Play, End.
/// </summary>
public enum UnLockAnimationState
{
	Init = 0,
	Play = 1,
	End = 2
}
