/*
 * Sets the tourist flag from the login server's hide value, true only when it equals 1. The flag
 * is then broadcast as Login_Tourist to login UI listeners.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
	public class Processerls2c_hide : ProcesserBase<ls2c_hide, Processerls2c_hide>
	{
		public const int ID = 10018;

		public override void process()
		{
			DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			SingleInstance.SingleInstance<LoginData>.instance.tourist = (m_ProtoObj.hide == 1);
			SingleInstance.SingleInstance<UILoginBroadcastEvent>.instance.OnEvent<bool>(LoginBroadcast.Login_Tourist, SingleInstance.SingleInstance<LoginData>.instance.tourist);
		}
	}
}
