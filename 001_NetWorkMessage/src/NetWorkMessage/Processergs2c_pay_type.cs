using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_pay_type : ProcesserBase<gs2c_pay_type, Processergs2c_pay_type>
	{
		public const int ID = 32131;

		/// <summary>
		/// The payment route for the package chosen (answer to c2gs_pay_type), handed to the open
		/// recharge views.
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			UIVipPrepaidBroadcastEvent.instance.OnEvent<int>(VIPBroadcast.PaidByType, m_ProtoObj.type);
		}
	}
}
