using ProtoBuf;

namespace CommonEnum
{
	/// <summary>
	/// Dungeon kinds on the wire start at 1; a value of 0 is not a kind.
	/// </summary>
	[ProtoContract(Name = "CopyMapType")]
	public enum CopyMapType
	{
		[ProtoEnum(Name = "SingleMap")]
		SingleMap = 1,
		[ProtoEnum(Name = "MultiMap")]
		MultiMap = 2,
		[ProtoEnum(Name = "ActionMap")]
		ActionMap = 3
	}
}
