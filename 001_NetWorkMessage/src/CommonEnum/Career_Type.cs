/*
 * Four careers serialized by protobuf-net, numbered from 1, so the default value 0 names no
 * member.
 */
using ProtoBuf;

namespace CommonEnum
{
	[ProtoContract(Name = "Career_Type")]
	public enum Career_Type
	{
		[ProtoEnum(Name = "Warrior")]
		Warrior = 1,
		[ProtoEnum(Name = "Master")]
		Master = 2,
		[ProtoEnum(Name = "Taoist")]
		Taoist = 3,
		[ProtoEnum(Name = "Assassin")]
		Assassin = 4
	}
}
