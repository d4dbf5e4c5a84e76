namespace CommonEnum
{
	/// <summary>
	/// Mall row kind (m_mallType); the same numbers as the mall tabs of MallType.
	/// </summary>
	public enum MallItemType
	{
		DayType = 1,
		GoldType = 2,
		PointType = 3,
		DrugType = 4,
		GemsType = 5,
		JadeType = 6
	}
}
