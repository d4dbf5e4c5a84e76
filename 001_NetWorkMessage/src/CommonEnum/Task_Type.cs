namespace CommonEnum
{
	/// <summary>
	/// TaskDef.m_type cast straight to the enum; the labels 920220..920222 follow this order.
	/// </summary>
	public enum Task_Type
	{
		Main = 1,
		Feeder = 2,
		Daily = 3
	}
}
