/*
 * Passes the whole money-change message to PlayerData.MoneyChange, which holds all of the update
 * logic; this processor only logs and forwards it.
 */
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_money_changed : ProcesserBase<gs2c_money_changed, Processergs2c_money_changed>
	{
		public const int ID = 16015;

		public Processergs2c_money_changed()
		{
		}

		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			PlayerData playerData = SingleInstance.SingleInstance<GameGlobalData>.instance.playerData;
			playerData.MoneyChange(m_ProtoObj);
		}
	}
}
