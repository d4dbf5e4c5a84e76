/*
 * Applies a server monster-move message by looking up the unit by id and calling Move with the
 * current and next positions after S2C conversion.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    /// <summary>
    /// 服务器：怪物移动
    /// </summary>
    public class Processergs2c_monster_move_info : ProcesserBase<gs2c_monster_move_info, Processergs2c_monster_move_info>
    {
        public const int ID = 14014;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            CharacterBase monster = SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.id);
            if (monster != null)
            {
                // Two null checks are needed: the id may be unknown, and a CharacterBase that is
                // found may not be a MessageCharacterController.
                MessageCharacterController controller = monster as MessageCharacterController;
                Vector3 current_pos = Vector3SCChange.S2C(m_ProtoObj.pos_x, m_ProtoObj.pos_y, m_ProtoObj.pos_z);
                Vector3 next_pos = Vector3SCChange.S2C(m_ProtoObj.pos_infos.x, m_ProtoObj.pos_infos.y, m_ProtoObj.pos_infos.z);
                if (controller != null)
                {
                    // Both times are 0L, unlike the player-move handler, which forwards the times
                    // from the message.
                    controller.Move(current_pos,next_pos,0L,0L);
                }
            }
        }
    }
}
