/*
 * Logs a private chat message received from another player and stores the whole message object in
 * SMSManager unchanged.
 */
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_chat_private_to_recver : ProcesserBase<gs2c_chat_private_to_recver, Processergs2c_chat_private_to_recver>
	{
        public const int ID = 15004;

		public Processergs2c_chat_private_to_recver()
		{
		}

        public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			SingleInstance.SingleInstance<SMSManager>.instance.Add(m_ProtoObj);
		}
	}
}
