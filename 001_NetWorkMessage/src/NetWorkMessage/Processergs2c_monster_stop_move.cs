/*
 * Stops a monster at the position the server reports, when the id maps to a
 * MessageCharacterController.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    /// <summary>
    /// 服务器：怪物停止移动
    /// </summary>
    public class Processergs2c_monster_stop_move : ProcesserBase<gs2c_monster_stop_move, Processergs2c_monster_stop_move>
    {
        public const int ID = 14013;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            MessageCharacterController monster =  SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.id)as MessageCharacterController;
            Vector3 pos = Vector3SCChange.S2C(m_ProtoObj.pos_x, m_ProtoObj.pos_y, m_ProtoObj.pos_z);
            if (monster != null)
            {
                // The one position is passed as both position arguments and both times are 0L, the
                // same convention the monster-move handler uses.
                monster.Stop(pos,pos,0L,0L);
            }
           
        }
    }
}
