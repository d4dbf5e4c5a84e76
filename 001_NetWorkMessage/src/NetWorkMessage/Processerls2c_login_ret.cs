/*
 * Handles the login server's answer to a login. On result 0, the user id is stored, login UI is
 * notified unless auto login is active, and a server list request is sent with a waiting overlay
 * shown. On failure in auto login, auto login is abandoned and a repeat login begins. On failure
 * in manual login, the result code is mapped to a localised message. That message is shown in a
 * dialog whose confirm reconnects to the login service.
 */
using LitJson;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class

Processerls2c_login_ret : ProcesserBase
        <ProtoNetWorkMessage.ls2c_login_ret,
         Processerls2c_login_ret>
    {
        public const int ID = 10002;public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());  
			// Closes the waiting overlay first, so neither branch leaves it up; success reopens it
			// for the list request.
			NetworkHelper.CloseHoldOn();
            if (m_ProtoObj.result == 0)
            {
                SingleInstance.SingleInstance<GameGlobalData>.instance.userData.userId = m_ProtoObj.user_id;
                if (!Game.m_autoLogin)
                {
					SingleInstance.SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.Login_Success);
				}

                SingleInstance.MonoSingleInstanceDontDestroy<AllSDKManager>.instance.b_IsLogining = true;
                // 获取服务器列表
                var var_request_gameserver_list = new ProtoNetWorkMessage.c2ls_request_game_server_list();
                SingleInstance.SingleInstance<GlobalServer>.instance.Send(var_request_gameserver_list, ProtoNetWorkMessage.GameCode.CMD_C2LS_RequestGameServerList);
                // This overlay stays until the server list answer calls CloseHoldOn.
                NetworkHelper.OpenHoldOn();
            }
            else
            {
				if (Game.m_autoLogin)
				{
					// Both auto login flags are cleared before RepeatLogin. The handlers shown
					// branch on m_autoLogin, so they take their manual paths until it is set
					// again.
					Game.m_autoLoginState = false;
					Game.m_autoLogin = false;
					NetworkHelper.RepeatLogin();
				}
				else
				{
					string strError;
					strError = m_ProtoObj.result.ToString();
					// Results -1 to -16 map to consecutive language ids 20015 to 20030; for
					// example, -4 gives 20018. Any other code is formatted into template 760024.
					switch (m_ProtoObj.result)
					{
						case -1:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20015);
							break;
						case -2:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20016);
							break;
						case -3:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20017);
							// Only -3 shows its text through OpenCommonHint and returns, skipping
							// the reconnecting dialog below.
							NetworkHelper.OpenCommonHint(strError, false);
							return;
						case -4:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20018);
							break;
						case -5:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20019);
							break;
						case -6:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20020);
							break;
						case -7:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20021);
							break;
						case -8:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20022);
							break;
						case -9:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20023);
							break;
						case -10:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20024);
							break;
						case -11:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20025);
							break;
						case -12:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20026);
							break;
						case -13:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20027);
							break;
						case -14:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20028);
							break;
						case -15:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20029);
							break;
						case -16:
							strError = SingleInstance.SingleInstance<LanguageManager>.instance.GetValueById(20030);
							break;

						default:
							strError = string.Format(Helpers.Language(760024), m_ProtoObj.result);
							break;
					}

					// Confirming closes the dialog and then reopens the login service connection.
					SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.ChooseHint, strError, Helpers.Language(70001), () =>
					{
						SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
						NetworkHelper.LoginServiceConnection();
					});
				}
			}
        }
    }
}
