namespace CommonEnum
{
	/// <summary>
	/// TaskDef.m_detailType, the kind of task target, numbered in the order TaskTarget.Build lists
	/// them.
	/// </summary>
	public enum Task_Detail_Type
	{
		Talk = 1,
		Kill,
		Collection,
		Pick,
		Guide,
		Upgrade,
		JoinCamp,
		LearnVoluntarySkill,
		StrengthenEquipment,
		ScenarioCopy,
		RefineEquipment,
		Arena,
		SyntheticGem,
		MosaicGem,
		LearnPassiveSkill,
		FinishDailyTask,
		TrainingWing,
		ExpCopy,
		CityOfSky,
		Dreamland,
		UnknownDarkTemple,
		Boss,
		ClimbTheTower,
		JoinFaction,
		TurnItemIn,
		EquipmentKit,
		IntoCopy
	}
}
