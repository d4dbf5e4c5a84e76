/*
 * Handles the account registration answer. Result 0 fires RegisterOver and records the account.
 * With type 1, the account and password are saved locally and a test login request is built, sent
 * only after the user confirms a dialog showing the new credentials. Otherwise, the dialog closes
 * the register panel on confirm. Result 1 shows an OK-only hint.
 */
using Assets.Script.NetWorkHandler.ServerMessage;
using LitJson;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class

Processerls2c_register_ret : ProcesserBase
        <ProtoNetWorkMessage.ls2c_register_ret,
        Processerls2c_register_ret>
    {
        public const int ID = 10013;
		public override void process()
		{
			// Unlike the other handlers, only the account is logged, not the whole packet.
			DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : m_ProtoObj.account" + m_ProtoObj.account);
			NetworkHelper.CloseHoldOn();
			switch (m_ProtoObj.result)
			{
				case 0:
					SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.RegisterOver);
					SingleInstance.SingleInstance<LoginData>.instance.m_registerAccount = m_ProtoObj.account;
					SingleInstance.SingleInstance<LoginData>.instance.account = m_ProtoObj.account;
					// The login request is built now but captured by the dialog callback, so it is
					// sent only when the user confirms.
					if (m_ProtoObj.type == 1)
					{
						ProtoNetWorkMessage.c2ls_login_test request = new ProtoNetWorkMessage.c2ls_login_test();
						request.account = m_ProtoObj.account;
						request.platform_id = 100;
						request.sign = m_ProtoObj.sign;
						DebugHelper.Log((DebugTypeEnum)7, "sign = " + request.sign.Length);
						request.device_imei = SystemInfo.deviceUniqueIdentifier;

						//register save
						SingleInstance.SingleInstance<LoginData>.instance.m_registerAccount = m_ProtoObj.account;
						// GetAcc receives the account before account and password are assigned and
						// Save writes them. The password comes from LoginData.m_registerPassword,
						// which this handler does not set.
						SingleInstance.SingleInstance<LocallySaveFile>.instance.GetAcc(SingleInstance.SingleInstance<LoginData>.instance.m_registerAccount);
						SingleInstance.SingleInstance<LocallySaveFile>.instance.account = SingleInstance.SingleInstance<LoginData>.instance.m_registerAccount;
						SingleInstance.SingleInstance<LocallySaveFile>.instance.password = SingleInstance.SingleInstance<LoginData>.instance.m_registerPassword;
						SingleInstance.SingleInstance<LocallySaveFile>.instance.Save();

						request.screen_size = SingleInstance.SingleInstance<IOSDevInfo>.instance.IDFA;
						// int.Parse throws a FormatException unless Define.IssueName is an integer
						// string, ending the handler after Save but before any dialog.
						request.channel_id = int.Parse(Define.IssueName);

						string str = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(901126);
						// The account and password are the template's first and second format
						// arguments.
						str = string.Format(str, SingleInstance.SingleInstance<LoginData>.instance.m_registerAccount, SingleInstance.SingleInstance<LoginData>.instance.m_registerPassword);
						SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.ChooseHint, str, SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70001), () =>
						{
							SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
							SingleInstance.SingleInstance<GlobalServer>.instance.Send(request, ProtoNetWorkMessage.GameCode.CMD_C2LS_Login_Test);
							NetworkHelper.OpenHoldOn();
						});
					}
					else
					{
						SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.ChooseHint, SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(730013), SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(70001), () =>
						{
							SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);//跳转到登录界面
							SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIRegister>(PanelShowStyle.Nomal);
						});
					}
					break;
				case 1:
					UIHelper.ShowHintOnlyOK(SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(730014));
					break;
				// Result 2 and unknown results do nothing further; the overlay was already closed
				// above.
				case 2:
					break;
				default:
					break;
			}
		}
	}
}
