namespace CommonEnum
{
	/// <summary>
	/// Kind of the current map, MapDef.m_type cast straight to the enum: the world map is 1 (the
	/// code tests m_type == 1 for it) and the dreamland map is 5; AllMapType is the count.
	/// </summary>
	public enum Map_Type
	{
		None = 0,
		World_Map = 1,
		Copy_Map = 2,
		Guild_Copy_Map = 3,
		SpecialCopy = 4,
		Dreamland_Map = 5,
		Tower,
		TeamTower,
		FightLand,
		SandCityWar,
		Feast,
		KungFu,
		ExorciseDemons,
		BraveTrials,
		FamTreasure,
		Fam,
		Chariot,
		MultPlayer,
		CampBattle,
		BattleBoss,
		FairyLand,
		Guide,
		PlayerHouse,
		IsleFortress,
		WarOfLegion,
		EliteSandCity,
		SandCityNew,
		AdventureContract,
		PrisonBreak,
		Siege,
		StorageCity,
		AllMapType
	}
}
