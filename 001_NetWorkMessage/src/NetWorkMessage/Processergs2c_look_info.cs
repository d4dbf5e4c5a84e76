/*
 * Three processors for units that come into view, one each for players, monsters and NPCs. Each
 * logs the message and then passes the unit id together with the whole proto object to the
 * matching CharacterManager creation method. These handlers read no individual fields, so all unit
 * data reaches the manager in one call.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using ProtoObject;
using UnityCommon.DebugTools;

namespace NetWorkMessage 
{
    /// <summary>
    /// 服务器：角色视野
    /// </summary>
    public class Processergs2c_look_info_player : ProcesserBase<gs2c_look_info_player, Processergs2c_look_info_player>
    {
        public const int ID = 14006;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            // The whole message is handed over rather than chosen fields, so CreateCharacterUnit
            // reads whatever it needs from it.
            SingleInstance<CharacterManager>.instance.CreateCharacterUnit(m_ProtoObj.id,m_ProtoObj);
        }
    }

    /// <summary>
    /// 服务器：怪物视野
    /// </summary>
    public class Processergs2c_look_info_monster : ProcesserBase<gs2c_look_info_monster, Processergs2c_look_info_monster>
    {
        public const int ID = 14007;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            // This follows the same pattern as the player case, with the monster's id as the key.
            SingleInstance<CharacterManager>.instance.CreateMonsterUnit(m_ProtoObj.id,m_ProtoObj);            
        }
    }

    /// <summary>
    /// 服务器：NPC视野
    /// </summary>
    public class Processergs2c_look_info_npc : ProcesserBase<gs2c_look_info_npc, Processergs2c_look_info_npc>
    {
        public const int ID = 14008;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            // The NPC case also passes the full message object, keyed by m_ProtoObj.id.
            SingleInstance<CharacterManager>.instance.CreateNPCUnit(m_ProtoObj.id, m_ProtoObj); 
        }
    }

}
