/*
 * Handles a league application result by comparing the message's player id with the local player's
 * id.
 */
using UnityCommon;
using UnityEngine;

using SingleInstance;
using ProtoNetWorkMessage;
using ProTable;
using T = ProTable.TableUtil;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_apply_op_league : ProcesserBase<gs2c_apply_op_league, Processergs2c_apply_op_league>
    {
        public const int ID = 29014;

        public Processergs2c_apply_op_league()
        {

        }

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.NetWork,m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(),true);
            // For the local player only the create-success event fires. For any other player the
            // apply list is requested again with argument 0, and the apply-list refresh event is
            // raised right after that request is sent.
            if( SingleInstance<GameGlobalData>.instance.playerData.m_info.m_ID == m_ProtoObj.player_id )
            {
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Create_Sus);
            }else
            {
                SingleInstance<GuildInfo>.instance.SendMsgGetApplyInfo(0);
                SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_Ref_Apply);
            }
        }
    }
}
