using ProtoBuf;

namespace CommonEnum
{
	/// <summary>
	/// Combat effect codes from the server, starting at 1, so a value of 0 is not an effect.
	/// </summary>
	[ProtoContract(Name = "Effect_Type")]
	public enum Effect_Type
	{
		[ProtoEnum(Name = "Elude", Value = 1)]
		Elude = 1,
		[ProtoEnum(Name = "Hit", Value = 2)]
		Hit = 2,
		[ProtoEnum(Name = "HitAni", Value = 3)]
		HitAni = 3,
		[ProtoEnum(Name = "Recovery", Value = 4)]
		Recovery = 4,
		[ProtoEnum(Name = "Dead", Value = 5)]
		Dead = 5,
		[ProtoEnum(Name = "SkillTransferComplete", Value = 6)]
		SkillTransferComplete = 6,
		[ProtoEnum(Name = "RecoverLife", Value = 7)]
		RecoverLife = 7,
		[ProtoEnum(Name = "Suck_Blood", Value = 8)]
		Suck_Blood = 8,
		[ProtoEnum(Name = "Rebound", Value = 9)]
		Rebound = 9,
		[ProtoEnum(Name = "Boom_Hit", Value = 10)]
		Boom_Hit = 10,
		/// <summary>
		/// Marks the end of the list, not an effect; it is one past the last real code, 10.
		/// </summary>
		[ProtoEnum(Name = "EffectLength", Value = 11)]
		EffectLength = 11
	}
}
