/// <summary>
/// Pairs a height, posY, with whether that spot is walkable.
/// </summary>
public struct WalkInfo
{
	public float posY;

	public bool walkable;
}
