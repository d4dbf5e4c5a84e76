/*
 * Handles the answer to a game server selection. Code 0 records the chosen server, then either
 * notifies login UI or, in auto login, connects straight to the game server. Code 1 shows a queue
 * dialog. Codes 2 to 4 and unknown codes pick a message, which is shown, or replaced by a repeat
 * login in auto login.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class

Processerls2c_sel_gameserver_ret : ProcesserBase
        <ProtoNetWorkMessage.ls2c_sel_gameserver_ret,
        Processerls2c_sel_gameserver_ret>
    {
        public const int ID = 10008;
		public override void process()
		{
			DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
			NetworkHelper.CloseHoldOn();
			string strTip = string.Empty;
			switch (m_ProtoObj.ret_code)
			{
				case 0:
					SingleInstance.SingleInstance<ServerDataManager>.instance.ChoiceServerSuccess(m_ProtoObj);
					if (!Game.m_autoLogin)
					{
						SingleInstance.SingleInstance<UILoginBroadcastEvent>.instance.OnEvent(LoginBroadcast.RecentServer_Login);
					}
                    else
                    {
                        var info = SingleInstance.SingleInstance<ServerDataManager>.instance.ipPort;
                        // With no known address, auto login stops here without any connection
                        // attempt.
                        if (info != null)
                        {
                            NetworkHelper.GameServiceConnection(info.ip, info.port);
                        }
                    }
					// Success and queue return early, so the shared failure handling below runs
					// only for other codes.
					return;
				case 1:
					// queue_time uses integer division by 60, so 150 becomes 2.
					SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.ChooseHint, string.Format(Helpers.Language(70601), m_ProtoObj.queue_rank,m_ProtoObj.queue_time/60), Helpers.Language(70001), () =>
					{
						SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
					});
					return;
				case 2:
					strTip = Helpers.Language(70803);
					break;
				case 3:
					strTip = Helpers.Language(70804);
					break;
				case 4:
					strTip = Helpers.Language(70805);
					break;
				default:
					strTip = string.Format(Helpers.Language(70806), m_ProtoObj.ret_code);
					break;
			}
			if (Game.m_autoLogin)
			{
				Game.m_autoLoginState = false;
				Game.m_autoLogin = false;
				NetworkHelper.RepeatLogin();
			}
			else
			{
				NetworkHelper.OpenCommonHint(strTip, false);
			}
		}
	}
}
