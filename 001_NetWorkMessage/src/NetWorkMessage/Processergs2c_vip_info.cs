using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_vip_info : ProcesserBase<gs2c_vip_info, Processergs2c_vip_info>
	{
		public const int ID = 32132;

		/// <summary>
		/// The player's VIP rewards and first-recharge state, on entering the game and after a claim
		/// or a recharge.
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			VIPHelper.instance.SetInfo(m_ProtoObj);
		}
	}
}
