using ProtoBuf;

namespace CommonEnum
{
	/// <summary>
	/// Dungeon kinds on the wire start at 1; a value of 0 is not a kind.
	/// </summary>
	[ProtoContract(Name = "CopyMapType")]
	public enum CopyMapType
	{
		[ProtoEnum(Name = "SingleMap", Value = 1)]
		SingleMap = 1,
		[ProtoEnum(Name = "MultiMap", Value = 2)]
		MultiMap = 2,
		[ProtoEnum(Name = "ActionMap", Value = 3)]
		ActionMap = 3
	}
}
