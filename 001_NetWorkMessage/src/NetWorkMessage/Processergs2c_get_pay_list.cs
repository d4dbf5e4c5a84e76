using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_get_pay_list : ProcesserBase<gs2c_get_pay_list, Processergs2c_get_pay_list>
	{
		public const int ID = 32130;

		/// <summary>
		/// The recharge packages, the answer to c2gs_get_pay_list: they are kept and the recharge page
		/// opens, returning to the panel that asked for it (Helpers.pushPanel) when it closes.
		/// </summary>
		public override void process()
		{
			UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			VipPayManager.instance.SetPayList(m_ProtoObj.pay_infos);
			UIManager.instance.OpenUI<UIVipPrepaid>(PanelShowStyle.CenterScaleBigNomal).ShowVIPPanel(VIPShowType.Prepaid);
			if (!string.IsNullOrEmpty(Helpers.instance.pushPanel))
			{
				UIManager.instance.PushRelevan(typeof(UIVipPrepaid).ToString(), Helpers.instance.pushPanel);
				Helpers.instance.pushPanel = string.Empty;
			}
		}
	}
}
