/*
 * Places a monster directly at a position the server sends, without going through Move or Stop.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using DebugTools = UnityCommon.DebugTools;

namespace NetWorkMessage
{
    /// <summary>
    /// 服务器：怪物同步位置
    /// </summary>
    public class Processergs2c_monster_sync_pos : ProcesserBase<gs2c_monster_sync_pos, Processergs2c_monster_sync_pos>
    {
        public const int ID = 14023;

        /// <summary> 服务器消息处理器 </summary>
		public override void process()
		{
			MessageCharacterController monster =  SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.id) as MessageCharacterController;
			if (monster != null)
			{
				Vector3 pos = Vector3SCChange.S2C(m_ProtoObj.pos_x, m_ProtoObj.pos_y, m_ProtoObj.pos_z);
				// The agent is switched off while the position is written and switched back on
				// afterwards, so the write happens with the agent disabled.
				monster.m_agent.enabled = false;
				monster.m_info.m_pos = pos;
				// m_info.m_pos first gets the converted position. It is then overwritten with what
				// SceneInfo.GetRealVec returns from that position's x and z, and that same value
				// becomes the transform position.
				monster.transform.position = monster.m_info.m_pos = MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(pos.x, pos.z);
				monster.m_agent.enabled = true;
				DebugTools.DebugHelper.LogError(DebugTools.DebugTypeEnum.MsgLog, "收到BOSS同步消息 v == " + pos, true);
			}           
		}
    }
}
