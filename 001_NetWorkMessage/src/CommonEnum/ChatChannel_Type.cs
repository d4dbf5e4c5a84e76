/*
 * Chat channels serialized by protobuf-net; each value is a distinct power of two from 1 to 512,
 * so an OR of channels stays decodable, for example World | Team = 18.
 */
using ProtoBuf;

namespace CommonEnum
{
	[ProtoContract(Name = "ChatChannel_Type")]
	public enum ChatChannel_Type
	{
		[ProtoEnum(Name = "System")]
		System = 1,
		[ProtoEnum(Name = "World")]
		World = 2,
		[ProtoEnum(Name = "Faction")]
		Faction = 4,
		[ProtoEnum(Name = "Private")]
		Private = 8,
		[ProtoEnum(Name = "Team")]
		Team = 16,
		[ProtoEnum(Name = "Current")]
		Current = 32,
		[ProtoEnum(Name = "Camp")]
		Camp = 64,
		[ProtoEnum(Name = "General")]
		General = 128,
		[ProtoEnum(Name = "Command")]
		Command = 256,
		[ProtoEnum(Name = "Anchor")]
		Anchor = 512
	}
}
