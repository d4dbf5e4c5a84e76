/*
 * Moves a character to a position sent by the server. Vector3SCChange.S2C converts the
 * coordinates, and m_info.m_pos keeps all three of them. The transform is placed through
 * SceneInfo.GetRealVec using x and z only. Unknown player ids are ignored.
 */
using UnityEngine;
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
	public class Processergs2c_player_sync_pos : ProcesserBase<gs2c_player_sync_pos, Processergs2c_player_sync_pos>
	{
		public const int ID = 14005;

		public Processergs2c_player_sync_pos()
		{
		}

		public override void process()
		{
			Vector3 targetPosition = Vector3SCChange.S2C(m_ProtoObj.pos_x, m_ProtoObj.pos_y, m_ProtoObj.pos_z);
			CharacterBase characterBase = SingleInstance.SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.player_id);
			if (characterBase != null)
			{
				characterBase.m_agent.enabled = false;
				characterBase.m_info.m_pos = targetPosition;
				characterBase.m_transform.position = SingleInstance.MonoSingleInstanceDontDestroy<SceneInfo>.instance.GetRealVec(targetPosition.x, targetPosition.z);
				characterBase.m_agent.enabled = true;
			}
		}
	}
}
