/*
 * Three skill processors that feed SkillUseCheckManager and the character controllers. Use-skill
 * forwards the whole message to the caster's Skill method. Skill-effect calls Use, Effect and
 * sometimes Show on SkillUseCheckManager, keyed by caster id, skill id and time. Role-effect makes
 * the same Use, Effect, Show sequence with caster, skill and time all zero.
 */
using UnityEngine;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    /// <summary>
    /// 服务器：使用技能
    /// </summary>
    public class Processergs2c_use_skill : ProcesserBase<gs2c_use_skill, Processergs2c_use_skill>
    {
        public const int ID = 12018;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            // The as cast yields null for unknown ids or non-MessageCharacterController units, and
            // the check below then skips Skill.
            MessageCharacterController caster = SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.casterid) as MessageCharacterController;

            if (caster != null)
            {
                caster.Skill(m_ProtoObj);
            }
        }
    }

    /// <summary>
    /// 服务器：技能效果
    /// </summary>
    public class Processergs2c_skill_effect : ProcesserBase<gs2c_skill_effect, Processergs2c_skill_effect>
    {
        public const int ID = 12020;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());
            // Use is called only for casters other than the local player, and only when a main
            // controller exists; Effect below is applied in every case.
            if (MainCharacter.instance.m_control != null &&  m_ProtoObj.casterid != MainCharacter.instance.m_control.m_info.m_ID)// 自己的如果反应慢也会影响属性
            {
                SingleInstance<SkillUseCheckManager>.instance.Use(m_ProtoObj.casterid, m_ProtoObj.skillid, m_ProtoObj.time);
            }
            SingleInstance<SkillUseCheckManager>.instance.Effect(m_ProtoObj.casterid, m_ProtoObj.skillid, m_ProtoObj.time, m_ProtoObj.effectList);

			
			CharacterBase caster = SingleInstance<CharacterManager>.instance.GetCharacter(m_ProtoObj.casterid);
			// Show is limited to casters that exist and are players other than the local one, and
			// only while m_isShowPlayerMesh is false.
			if (caster != null && MainCharacter.instance.m_control != null && m_ProtoObj.casterid != MainCharacter.instance.m_control.m_info.m_ID && caster.m_info.m_objType == OBJECT_TYPE.NTYPE_PLAYER && 
				!SingleInstance<GameGlobalData>.instance.m_isShowPlayerMesh)
			{
				SingleInstance<SkillUseCheckManager>.instance.Show(m_ProtoObj.casterid, m_ProtoObj.skillid, m_ProtoObj.time);
			}
        }
    }

    /// <summary>
    /// 无条件buf,升级后的属性，这是指身上不会消耗的buf
    /// </summary>
    public class Processergs2c_role_effect : ProcesserBase<gs2c_role_effect, Processergs2c_role_effect>
    {
        public const int ID = 12016;

        /// <summary> 服务器消息处理器 </summary>
        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.MsgLog, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString());

            // An empty effect list returns before any SkillUseCheckManager call.
            if (m_ProtoObj.effectList.Count == 0) return;//为PK墓的第一次回包

            // Use, Effect and Show are called in that order, with caster, skill and time all zero,
            // so these effects are not tied to any caster or skill.
            SingleInstance<SkillUseCheckManager>.instance.Use(0L, 0, 0L);
            SingleInstance<SkillUseCheckManager>.instance.Effect(0L, 0, 0L, m_ProtoObj.effectList);
            SingleInstance<SkillUseCheckManager>.instance.Show(0L, 0, 0L);
        }
    }
}
