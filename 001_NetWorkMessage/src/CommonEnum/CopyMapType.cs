global using CopyMapType = CommonEnum.CopyMapType;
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
		ActionMap = 3,
		/// <summary>
		/// Kinds of Copy_infoDef.m_mapType shown outside the three copy tabs (5 enters the dreamland);
		/// the global alias above serves copyData.cs, which does not import CommonEnum.
		/// </summary>
		[ProtoEnum(Name = "Material")]
		Material = 4,
		[ProtoEnum(Name = "ExpCopy")]
		ExpCopy = 6,
		[ProtoEnum(Name = "DeviceLvUp")]
		DeviceLvUp = 7
	}
}
