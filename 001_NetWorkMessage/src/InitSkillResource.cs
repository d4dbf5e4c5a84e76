/*
 * Plays the effect resource of each of the player's active skills once through the effect manager.
 * A flag makes every later call do nothing. The effect objects that come back are not kept.
 */
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;


public class InitSkillResource : SingleInstance<InitSkillResource>
{

    bool m_bInit;

    public bool Init
    {
        get {return m_bInit; }        
    }

    public void LoadResource()
    {
        if (!m_bInit)
        {
            // The flag is set before the loop, so a second call is skipped even if this pass stops
            // partway.
            m_bInit = true;

            List<Skill> skills = GameGlobalData.instance.playerData.m_skill.GetSkills(SkillType.Actively);

            foreach (Skill skill in skills)
            {
                SkillDef def = skill.GetInfo();
                // Skills with no resource name play nothing.
                if (def.m_skillres == string.Empty)
                {
                    continue;
                }
                // The effect type picks the effect class. Around uses PosEffect, the same as
                // Position. Any other value plays nothing.
                switch (def.m_effectType)
                {
                    case (int)SkillEffectType.Target:
                        {
                            TargetEffect target = EffectManager.instance.Play<TargetEffect>(def.m_skillres, 1.0f);
                            break;
                        }
                    case (int)SkillEffectType.Direction:
                        {
                            DirEffect dir = EffectManager.instance.Play<DirEffect>(def.m_skillres, 1.0f);
                            break;
                        }
                    case (int)SkillEffectType.Position:
                        {
                            PosEffect pos = EffectManager.instance.Play<PosEffect>(def.m_skillres, 1.0f);
                            break;
                        }
                    case (int)SkillEffectType.Around:
                        {
                            PosEffect pos = EffectManager.instance.Play<PosEffect>(def.m_skillres, 1.0f);
                            break;
                        }
                }
            }

        }
    }
}
