/*
 * Handles the server's reply to a private message the player sent. ret_code 0 stores the message
 * in SMSManager, -1 shows language text 906513 as a new message, and any other code is ignored
 * without feedback.
 */
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_chat_private_to_sender : ProcesserBase<gs2c_chat_private_to_sender, Processergs2c_chat_private_to_sender>
	{
        public const int ID = 15006;

		public Processergs2c_chat_private_to_sender()
		{
		}

        public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			if (m_ProtoObj.ret_code == 0)
			{
				SingleInstance.SingleInstance<SMSManager>.instance.Add(m_ProtoObj);
			}
			else if (m_ProtoObj.ret_code == -1)
			{
				SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(906513));
			}
		}
	}
}
