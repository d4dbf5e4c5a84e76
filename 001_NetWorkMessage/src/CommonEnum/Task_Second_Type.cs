namespace CommonEnum
{
	/// <summary>
	/// TaskDef.m_secondType and m_markType; the tab labels 930201..930206 follow this order (the
	/// daily tab uses 70211).
	/// </summary>
	public enum Task_Second_Type
	{
		NoramlMain = 1,
		NoramlFeeder = 2,
		NoramlDaily = 3,
		Stuff = 4,
		Offer = 5,
		FactionUsual = 6,
		FactionLoop = 7
	}
}
