global using Function_Type = CommonEnum.Function_Type;

namespace CommonEnum
{
	/// <summary>
	/// Ids of the unlockable functions, the keys of the unlock table (UnlockTipsDef.m_id). The
	/// global alias above serves files that do not import CommonEnum.
	/// </summary>
	public enum Function_Type
	{
		Skill_Fun = 1,
		Strong_Fun,
		Refine_Fun,
		Gem_Fun,
		Equipment_Star,
		Medal_Fun,
		Wing_Fun,
		Guild_Fun,
		Camp_Fun,
		CopyMap_Fun,
		CopyMap2_Fun,
		Tower_Fun,
		Team_Tower_Fun,
		DreamLand_Fun,
		Fight_Fun
	}
}
