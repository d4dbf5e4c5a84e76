using ProtoBuf;

namespace CommonEnum
{
	/// <summary>
	/// Classes start at 1; a value of 0 names no class.
	/// </summary>
	[ProtoContract(Name = "Career_Type")]
	public enum Career_Type
	{
		[ProtoEnum(Name = "Warrior", Value = 1)]
		Warrior = 1,
		[ProtoEnum(Name = "Master", Value = 2)]
		Master = 2,
		[ProtoEnum(Name = "Taoist", Value = 3)]
		Taoist = 3,
		[ProtoEnum(Name = "Assassin", Value = 4)]
		Assassin = 4
	}
}
