using ProtoBuf;

namespace CommonEnum
{
	/// <summary>
	/// Each channel is its own bit (1, 2, 4 ... 512), so channels can be OR-ed into a mask; 0 means
	/// no channel.
	/// </summary>
	[ProtoContract(Name = "ChatChannel_Type")]
	public enum ChatChannel_Type
	{
		[ProtoEnum(Name = "System", Value = 1)]
		System = 1,
		[ProtoEnum(Name = "World", Value = 2)]
		World = 2,
		[ProtoEnum(Name = "Faction", Value = 4)]
		Faction = 4,
		[ProtoEnum(Name = "Private", Value = 8)]
		Private = 8,
		[ProtoEnum(Name = "Team", Value = 16)]
		Team = 16,
		[ProtoEnum(Name = "Current", Value = 32)]
		Current = 32,
		[ProtoEnum(Name = "Camp", Value = 64)]
		Camp = 64,
		[ProtoEnum(Name = "General", Value = 128)]
		General = 128,
		[ProtoEnum(Name = "Command", Value = 256)]
		Command = 256,
		/// <summary>
		/// Highest bit in use; a new channel takes 1024.
		/// </summary>
		[ProtoEnum(Name = "Anchor", Value = 512)]
		Anchor = 512
	}
}
