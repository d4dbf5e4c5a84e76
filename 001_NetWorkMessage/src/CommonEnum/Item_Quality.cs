namespace CommonEnum
{
	/// <summary>
	/// ItemDef.m_quality. The sell/decompose lists hold White..Gold as 0..4 and add 1, so White is 1.
	/// </summary>
	public enum Item_Quality
	{
		White = 1,
		Green = 2,
		Blue = 3,
		Purple = 4,
		Gold = 5
	}
}
