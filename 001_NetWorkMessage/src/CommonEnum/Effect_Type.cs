/*
 * Combat effect kinds serialized by protobuf-net, numbered from 1, so the default value 0 names no
 * member.
 */
using ProtoBuf;

namespace CommonEnum
{
	[ProtoContract(Name = "Effect_Type")]
	public enum Effect_Type
	{
		[ProtoEnum(Name = "Elude")]
		Elude = 1,
		[ProtoEnum(Name = "Hit")]
		Hit = 2,
		[ProtoEnum(Name = "HitAni")]
		HitAni = 3,
		[ProtoEnum(Name = "Recovery")]
		Recovery = 4,
		[ProtoEnum(Name = "Dead")]
		Dead = 5,
		[ProtoEnum(Name = "SkillTransferComplete")]
		SkillTransferComplete = 6,
		[ProtoEnum(Name = "RecoverLife")]
		RecoverLife = 7,
		[ProtoEnum(Name = "Suck_Blood")]
		Suck_Blood = 8,
		[ProtoEnum(Name = "Rebound")]
		Rebound = 9,
		[ProtoEnum(Name = "Boom_Hit")]
		Boom_Hit = 10,
		/// <summary>
		/// Holds 11, one above the highest effect, Boom_Hit at 10, and so sits past every real
		/// effect value.
		/// </summary>
		[ProtoEnum(Name = "EffectLength")]
		EffectLength = 11
	}
}
