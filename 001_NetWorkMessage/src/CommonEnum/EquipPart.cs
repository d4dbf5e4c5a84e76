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
		[ProtoEnum(Name = "Head")]
		Head = 0,
		[ProtoEnum(Name = "Clothe")]
		Clothe = 1,
		[ProtoEnum(Name = "Belt")]
		Belt = 2,
		[ProtoEnum(Name = "LeftBracelet")]
		LeftBracelet = 3,
		[ProtoEnum(Name = "LeftRing")]
		LeftRing = 4,
		[ProtoEnum(Name = "Weapon")]
		Weapon = 5,
		[ProtoEnum(Name = "Assistant")]
		Assistant = 6,
		[ProtoEnum(Name = "RightRing")]
		RightRing = 7,
		[ProtoEnum(Name = "RightBracelet")]
		RightBracelet = 8,
		[ProtoEnum(Name = "Boot")]
		Boot = 9,
		[ProtoEnum(Name = "NeckLace")]
		NeckLace = 10,
		[ProtoEnum(Name = "Medal")]
		Medal = 11,
		/// <summary>
		/// Last slot the character panel shows, and the only one there without a "+N" strengthen
		/// level: the medal slot.
		/// </summary>
		[ProtoEnum(Name = "EquipPart_Fashion")]
		EquipPart_Fashion = 11,
		[ProtoEnum(Name = "WingPart")]
		WingPart = 12,
		[ProtoEnum(Name = "MaBiKing")]
		MaBiKing = 13,
		[ProtoEnum(Name = "HuShenKing")]
		HuShenKing = 14,
		[ProtoEnum(Name = "FuHuoKing")]
		FuHuoKing = 15,
		/// <summary>
		/// Count of slots, 16, not a slot itself; it works as an array size, with valid slots 0 to
		/// 15.
		/// </summary>
		[ProtoEnum(Name = "Length")]
		Length = 16
	}
}
