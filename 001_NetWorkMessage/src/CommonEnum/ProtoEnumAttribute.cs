// Stands in for protobuf-net 2's [ProtoEnum(Name, Value)] form, which protobuf-net 3 rejects: enums now travel as their numbers, so the attribute only names the member.
using System;

namespace CommonEnum
{
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class ProtoEnumAttribute : Attribute
	{
		public string Name { get; set; }
		public int Value { get; set; }
	}
}
