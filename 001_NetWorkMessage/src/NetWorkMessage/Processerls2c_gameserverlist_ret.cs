/*
 * Handles the login server's game server list. In manual login, the list is loaded into
 * ServerDataManager. The state machine then moves to the recent-server state if a server is
 * already chosen, or to the server choice state if not. In auto login, the list is skipped and a
 * selection request for Game.m_serverID goes out at once.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class

Processerls2c_gameserverlist_ret : ProcesserBase
        <ProtoNetWorkMessage.ls2c_gameserverlist_ret,
        Processerls2c_gameserverlist_ret>
    {
        public const int ID = 10006;public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            // The overlay shown while waiting for this list is closed before either branch runs.
            NetworkHelper.CloseHoldOn();
			if (!Game.m_autoLogin)
			{
				SingleInstance.SingleInstance<ServerDataManager>.instance.Init(m_ProtoObj);
				if (SingleInstance.SingleInstance<ServerDataManager>.instance.choiceServer != null)
				{
					SingleInstance.SingleInstance<GameStateMachine>.instance.NextState(new GS_RecentServer());
				}
				else
				{
					SingleInstance.SingleInstance<GameStateMachine>.instance.NextState(new GS_ChoieServer());
				}
			}
			else
			{
				ProtoNetWorkMessage.c2ls_request_sel_gameserver request = new ProtoNetWorkMessage.c2ls_request_sel_gameserver();
				request.server_id = Game.m_serverID;
				SingleInstance.SingleInstance<GlobalServer>.instance.Send(request, ProtoNetWorkMessage.GameCode.CMD_C2LS_RequestSelGameServer);
			}
        }
    }
}
