using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	/// <summary>
	/// The game server's answer to a heart beat: its clock (seconds, the unit the beat is sent in)
	/// becomes the client's server time, the time since the beat was sent is the ping shown on the
	/// main screen, and the network check hears that the connection lives.
	/// </summary>
	public class Processergs2c_heart_beat : ProcesserBase<gs2c_heart_beat, Processergs2c_heart_beat>
	{
		public const int ID = 25016;

		public override void process()
		{
			WinMain main = MonoSingleInstanceDontDestroy<WinMain>.instance;
			main.GamePing = main.ServerTime - main.PingValue * 1000;
			main.ServerTime = m_ProtoObj.servertime * 1000;
			SingleInstance<UIEventManager>.instance.OnEvent<long>(UIEventEnum.PingValue, main.GamePing);
			MonoSingleInstanceDontDestroy<NetworkCheck>.instance.ReceiveHeartbeat();
		}
	}
}
