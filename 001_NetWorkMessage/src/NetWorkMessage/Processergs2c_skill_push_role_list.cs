/*
 * Applies a skill's push to each affected role. Each role found in CharacterManager is either
 * pushed by the caster or, when the role is the caster itself, moved by the skill. Roles with
 * unknown ids are skipped.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    /// <summary>
    /// 服务器：技能推人
    /// </summary>
    public class Processergs2c_skill_push_role_list : ProcesserBase<gs2c_skill_push_role_list, Processergs2c_skill_push_role_list>
    {
        public const int ID = 14022;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            long caster_id = m_ProtoObj.castid;
            int count = m_ProtoObj.affect_roles.Count;
            int skill_id = m_ProtoObj.skill_id;


            foreach (var item in m_ProtoObj.affect_roles)
            {
                //被忽视的人也会收到推人技能
                CharacterBase character = SingleInstance<CharacterManager>.instance.GetCharacter(item.id);
                if(character == null)
                {
                    continue;
                }

                // Roles other than the caster get OnPushMove with the caster id; the caster's own
                // entry takes the else branch and goes to OnSkillMove.
                if (character.Info.m_ID != caster_id)//施放者是自己就忽略了
                {
                    // Only target_x and target_y are sent, so S2C is called with 0 as its third
                    // coordinate in both branches.
                    character.OnPushMove(caster_id, Vector3SCChange.S2C(item.target_x, item.target_y, 0), skill_id);
                }
                else
                {
                    character.OnSkillMove(Vector3SCChange.S2C(item.target_x, item.target_y, 0), skill_id);
                }
            }

        }
    }
}
