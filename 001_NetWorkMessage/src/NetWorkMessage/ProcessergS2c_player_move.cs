/*
 * Handles the server's player-move message: outside FightLand maps it looks up the moving
 * character and passes the message's current and next positions, after Vector3SCChange.S2C, to
 * that character's Move with the message's two times.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using ProtoObject;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    /// <summary>
    /// 服务器：玩家移动
    /// </summary>
    public class ProcessergS2c_player_move : ProcesserBase<gs2c_player_move, ProcessergS2c_player_move>
    {
        public const int ID = 14002;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            // On FightLand maps the message is dropped before any lookup or position conversion is
            // done.
            if (SceneHelper.s_currentMapType == CommonEnum.Map_Type.FightLand)
            {
                return;
            }
            // The as cast gives null when the id is unknown or the unit is not a
            // MessageCharacterController, and the null check below then skips the move.
            MessageCharacterController character = SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.player_id) as MessageCharacterController;
            Vector3 current_pos = Vector3SCChange.S2C(m_ProtoObj.pos_x, m_ProtoObj.pos_y, m_ProtoObj.pos_z);
            Vector3 next_pos = Vector3SCChange.S2C(m_ProtoObj.pos_infos.x, m_ProtoObj.pos_infos.y, m_ProtoObj.pos_infos.z);
            if (character != null)
            {
                character.Move(current_pos,next_pos,m_ProtoObj.time,m_ProtoObj.pos_infos.time);
            }
        }
    }
}
