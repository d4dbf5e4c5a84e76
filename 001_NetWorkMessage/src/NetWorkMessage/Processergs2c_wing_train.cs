/*
 * Applies a wing training result. For type 1 or 2, the new wing value is written to both the
 * global player data and the main character, the wing object is rebuilt, and the level-up and
 * activity checks run. For any type, the training value is stored and the wing refresh and
 * reminder events are raised.
 */
using ProtoNetWorkMessage;
using UnityCommon;

namespace NetWorkMessage
{
	public class Processergs2c_wing_train : ProcesserBase<gs2c_wing_train, Processergs2c_wing_train>
	{
        public const int ID = 17026;

		public Processergs2c_wing_train()
		{
		}

        public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			switch (m_ProtoObj.type)
			{
				case 1:
				case 2:
					SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_wings = m_ProtoObj.wing;
					MainCharacter.instance.m_control.m_info.m_wings = m_ProtoObj.wing;
					MainCharacter.instance.m_control.CreateWing();
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Wing_LevelUp);
					SingleInstance.SingleInstance<ActivityManager>.instance.CheckByWing(m_ProtoObj.wing);
					break;
			}
			SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_wingLevelValue = m_ProtoObj.value;
			SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Refresh_Wing);
			SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WingReminder);
			
        }
    }
}
