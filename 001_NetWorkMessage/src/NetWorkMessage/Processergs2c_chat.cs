/*
 * Stores every incoming chat message in SMSManager. A message on channel_id 2 is also pushed to
 * HornData as World-channel SMSData and shown through the UIHorn panel.
 */
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_chat : ProcesserBase<gs2c_chat, Processergs2c_chat>
	{
        public const int ID = 15002;

		public Processergs2c_chat()
		{
		}

        public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			SingleInstance.SingleInstance<SMSManager>.instance.Add(m_ProtoObj);
			if (m_ProtoObj.channel_id == 2)
			{
				// The sender counts as the player when the names match exactly; sender_id is not
				// compared.
				bool ismy = m_ProtoObj.sender_name == MainCharacter.instance.m_control.Info.m_name;
				SMSData data =new SMSData(CommonEnum.ChatChannel_Type.World,
                    m_ProtoObj.vip ,
                    m_ProtoObj.sender_id, 
                    m_ProtoObj.sender_name, 
                    (CommonEnum.Career_Type) m_ProtoObj.career, 
                    m_ProtoObj.level ,
                    m_ProtoObj.msg,
                    ismy, 
                    m_ProtoObj.voice == 1);
				SingleInstance.SingleInstance<HornData>.instance.Push(data);
				UIHorn uiHorn = SingleInstance.SingleInstance<UIManager>.instance.GetUI<UIHorn>();
				// The horn panel is opened when it doesn't exist or is hidden; BLL_UI_HornFlush is
				// raised in either case.
				if (uiHorn == null || (uiHorn != null && !uiHorn.gameObject.activeSelf))
				{
					uiHorn = SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UIHorn>();
				}
				SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_HornFlush);
			}
		}
	}
}
