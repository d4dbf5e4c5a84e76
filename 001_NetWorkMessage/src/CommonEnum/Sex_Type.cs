using ProtoBuf;

namespace CommonEnum
{
	/// <summary>
	/// friend_info.sex; starts at 1 like the careers, so 0 names no sex.
	/// </summary>
	[ProtoContract(Name = "Sex_Type")]
	public enum Sex_Type
	{
		Male = 1,
		Female = 2
	}
}
