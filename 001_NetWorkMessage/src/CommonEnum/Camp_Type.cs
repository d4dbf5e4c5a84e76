/*
 * Camps serialized by protobuf-net; Feng is 1 and Bai is 2, despite declaration order.
 */
using ProtoBuf;

namespace CommonEnum
{
	[ProtoContract(Name = "Camp_Type")]
	public enum Camp_Type
	{
		[ProtoEnum(Name = "None")]
		None = 0,
		[ProtoEnum(Name = "Bai")]
		Bai = 2,
		[ProtoEnum(Name = "Feng")]
		Feng = 1
	}
}
