using ProtoBuf;

namespace CommonEnum
{
	/// <summary>
	/// Wire values for equipment slots; protobuf-net sends the Value, so changing a number breaks
	/// the match with the server.
	/// </summary>
	[ProtoContract(Name = "EquipPart")]
	public enum EquipPart
	{
		[ProtoEnum(Name = "Head", Value = 0)]
		Head = 0,
		[ProtoEnum(Name = "Clothe", Value = 1)]
		Clothe = 1,
		[ProtoEnum(Name = "Belt", Value = 2)]
		Belt = 2,
		[ProtoEnum(Name = "LeftBracelet", Value = 3)]
		LeftBracelet = 3,
		[ProtoEnum(Name = "LeftRing", Value = 4)]
		LeftRing = 4,
		[ProtoEnum(Name = "Weapon", Value = 5)]
		Weapon = 5,
		[ProtoEnum(Name = "Assistant", Value = 6)]
		Assistant = 6,
		[ProtoEnum(Name = "RightRing", Value = 7)]
		RightRing = 7,
		[ProtoEnum(Name = "RightBracelet", Value = 8)]
		RightBracelet = 8,
		[ProtoEnum(Name = "Boot", Value = 9)]
		Boot = 9,
		[ProtoEnum(Name = "NeckLace", Value = 10)]
		NeckLace = 10,
		[ProtoEnum(Name = "Medal", Value = 11)]
		Medal = 11,
		/// <summary>
		/// Last slot the character panel shows, and the only one there without a "+N" strengthen
		/// level: the medal slot.
		/// </summary>
		[ProtoEnum(Name = "EquipPart_Fashion", Value = 11)]
		EquipPart_Fashion = 11,
		[ProtoEnum(Name = "WingPart", Value = 12)]
		WingPart = 12,
		[ProtoEnum(Name = "MaBiKing", Value = 13)]
		MaBiKing = 13,
		[ProtoEnum(Name = "HuShenKing", Value = 14)]
		HuShenKing = 14,
		[ProtoEnum(Name = "FuHuoKing", Value = 15)]
		FuHuoKing = 15,
		/// <summary>
		/// Count of slots, 16, not a slot itself; it works as an array size, with valid slots 0 to
		/// 15.
		/// </summary>
		[ProtoEnum(Name = "Length", Value = 16)]
		Length = 16
	}
}
