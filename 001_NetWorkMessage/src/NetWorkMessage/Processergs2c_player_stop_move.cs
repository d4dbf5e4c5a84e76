/*
 * Handles a player stop message: it logs the message, skips FightLand maps, and stops the
 * character it looks up at the server position.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    /// <summary>
    /// 服务器：玩家停止移动
    /// </summary>
    public class ProcessergS2c_player_stop_move : ProcesserBase<gs2c_player_stop_move, ProcessergS2c_player_stop_move>
    {
        public const int ID = 14004;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            // Unlike the move handler, logging comes before the FightLand check, so messages that
            // are then dropped are still logged.
            if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.FightLand)
            {
                return;
            }
            MessageCharacterController character = SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.player_id) as MessageCharacterController;
            Vector3 pos = Vector3SCChange.S2C(m_ProtoObj.pos_x, m_ProtoObj.pos_y, m_ProtoObj.pos_z);
            if (character != null)
            {
                // The one position and the one time are each passed twice, once for the start
                // argument and once for the end argument.
                character.Stop(pos,pos,m_ProtoObj.time,m_ProtoObj.time);
            }
        }
    }
}
