using ProtoBuf;

namespace CommonEnum
{
	/// <summary>
	/// On/off flags sent by the server, such as have_host of the worship info.
	/// </summary>
	[ProtoContract(Name = "Switch")]
	public enum Switch
	{
		OFF = 0,
		ON = 1
	}
}
