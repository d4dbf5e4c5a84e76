/*
 * Handles the server's answer to a request to join a league. A league_id of -1 makes the client
 * ask again for apply info. Any other id resets the league finder's selection limit and refreshes
 * the find panel.
 */
using LitJson;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class

Processergs2c_apply_league : ProcesserBase
        <ProtoNetWorkMessage.gs2c_apply_league,
        Processergs2c_apply_league>
    {
        public const int ID = 29010;
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Client, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            long leagueId = m_ProtoObj.league_id;
            // Only the exact value -1 takes this branch; 0 and every other id go to the else
            // branch.
            if(leagueId == -1)
            {
                SingleInstance.SingleInstance<GuildInfo>.instance.SendMsgGetApplyInfo(0);
            }
            else
            {
                SingleInstance.SingleInstance<GuildFindInfoManager>.instance.m_selete.m_limit = -1;
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Find_Ref);
            }
        }
    }
}//发送申请加入家族
