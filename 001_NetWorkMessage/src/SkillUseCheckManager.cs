/*
 * Pairs the two halves of each skill cast seen on the client: the cast display and the server's
 * effect results. Hits, damage, deaths and HP bar updates play only once both halves have arrived.
 * Entries are kept per caster id and then per cast time, so one caster can have several casts
 * pending at once. Use creates the entry, Effect stores results and arms a timer for the skill's
 * launch time, and Show marks the display as reached. Whichever of Show or Effect completes the
 * pair plays the results and removes the entry; if Show never comes, the timer calls ReCheck,
 * which forces Show.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;
using Scene;
using ProtoNetWorkMessage;

public class SkillUseCheckManager : SingleInstance.SingleInstance<SkillUseCheckManager>
{
    /// <summary>
    /// Pending state for one cast; Check waits until m_show is set and m_effectList is non-empty.
    /// </summary>
    class SkillUseInfo
    {
        public bool m_show;
        /// <summary>
        /// Each Effect call appends one batch, so results can arrive in several messages before the
        /// cast is played.
        /// </summary>
        public List<IList<skill_effect>> m_effectList;
        public bool[] m_states;

        public long m_casterID;
        public int m_skillID;
        /// <summary>
        /// Set for each target while Effect runs; after the loop it holds the value for the last
        /// target only. Check reads it to decide whether a hit reaction plays.
        /// </summary>
        public bool m_dead;
        /// <summary>
        /// The launch-time fallback task, which the manager removes when the cast completes before
        /// it fires.
        /// </summary>
        public TimeTask m_timeTask;
		public long m_time;
        public SkillUseInfo()
        {
            m_effectList = null;
            m_show = false;
            m_effectList = new List<IList<skill_effect>>();
			m_time=0;
        }

        public bool OnShow()
        {
            m_show = true;
            return Check();
        }

        /// <summary>
        /// Deaths are applied at once, before the pair is complete: a target whose effects include
        /// type 5 gets OnDead with the caster id. All other results wait for Check.
        /// </summary>
        public bool Effect(IList<skill_effect> effectList, long casterid)
        {
            m_effectList.Add(effectList);

            foreach (var e in effectList)
            {
                m_dead = false;
                foreach (var effect in e.effects)
                {
                    if (effect.effect_type == 5)
                    {
                        m_dead = true;
                        break;
                    }
                }

                if (m_dead == true)
                {
                    CharacterBase c = SingleInstance.SingleInstance<CharacterManager>.instance.GetCharacter(e.targetid);
                    if (c != null)
                    {
                        c.OnDead(casterid);
                    }

                }


            }
            return Check();
        }

        bool Check()
        {
            // Runs only once both parts are present. After playing, it clears its state and
            // returns true so the caller drops this cast's entry.
            if (m_show && m_effectList.Count > 0)
            {
                // Camera shake plays once per completed cast, not once per target.
                SkillDef skillDef = SingleInstance.SingleInstance<SkillDefManager>.instance.GetDataByID(m_skillID);
                if (skillDef != null && skillDef.m_shake == 1)
                {
                    SingleInstance.SingleInstance<SceneEventManager>.instance.OnEvent(SceneEventEnum.Camera_Shake, skillDef.m_shakeTime, skillDef.m_shakeRange);
                }
                foreach (var el in m_effectList)
                {
                    foreach (var e in el)
                    {
                        CharacterBase c = SingleInstance.SingleInstance<CharacterManager>.instance.GetCharacter(e.targetid);
                        if (c == null)
                        {
                            continue;
                        }

                        // When another caster's skill of one of the listed types hits the main
                        // character, the attacker becomes the selected target if nothing is
                        // selected. It also replaces a selected non-player when the attacker is a
                        // player.
                        if (skillDef != null && e.targetid == MainCharacter.instance.m_control.m_info.m_ID)
                        {
                            if (skillDef.m_type == 1 || skillDef.m_type == 6 || skillDef.m_type == 8 || skillDef.m_type == 9)
                            {
                                if (m_casterID != e.targetid)
                                {
                                    CharacterBase atk = SingleInstance.SingleInstance<CharacterManager>.instance.GetCharacter(m_casterID);
                                    if (atk != null)
                                    {
                                        if (GameGlobalData.instance.m_seleteChatacter == null)
                                        {
                                            GameGlobalData.instance.m_seleteChatacter = atk as MessageCharacterController;
                                            SingleInstance.SingleInstance<SceneEventManager>.instance.OnEvent<MessageCharacterController>(SceneEventEnum.SeleteCharacterChange, GameGlobalData.instance.m_seleteChatacter);
                                        }
                                        else if (GameGlobalData.instance.m_seleteChatacter.m_info.m_objType != OBJECT_TYPE.NTYPE_PLAYER && atk.m_info.m_objType == OBJECT_TYPE.NTYPE_PLAYER)
                                        {
                                            GameGlobalData.instance.m_seleteChatacter = atk as MessageCharacterController;
                                            SingleInstance.SingleInstance<SceneEventManager>.instance.OnEvent<MessageCharacterController>(SceneEventEnum.SeleteCharacterChange, GameGlobalData.instance.m_seleteChatacter);
                                        }
                                    }
                                }
                            }
                        }
                        // Indexes this target's effects by effect_type, so each type must be below
                        // skilleffect.MAX. A later effect of the same type replaces an earlier
                        // one.
                        role_effect_info[] infos = new role_effect_info[(int)skilleffect.MAX];
                        foreach (var i in e.effects)
                        {
                            infos[i.effect_type] = i;
                        }

                        // A death effect plays the death animation; otherwise a hit reaction plays
                        // only when m_dead is false.
                        if (infos[(int)skilleffect.Dead] != null)
                        {
                            c.OnAnimationDead(m_casterID);
                        }
                        else if (!m_dead && infos[(int)skilleffect.Hit] != null)
                        {
                            c.OnHit(m_casterID);
                        }

                        // Each HP-changing branch refreshes the main head bar when the target is
                        // the main character, or the other head bar when the target is the
                        // selected character; other targets get no bar update.
                        if (infos[(int)skilleffect.Damage] != null)
                        {
                            c.OnShowDamage(infos[(int)skilleffect.Damage].data, c.isCharacter);
                            if (c.mMainCharacter)
                            {
                                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int>(UIEventEnum.MainHeadHpInfoChange, c.m_info.m_HP, c.m_info.m_maxHP);
                            }
                            else
                            {
                                if (GameGlobalData.instance.m_seleteChatacter != null)
                                {
                                    if (c.m_info.m_ID == GameGlobalData.instance.m_seleteChatacter.m_info.m_ID)
                                    {
                                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int>(UIEventEnum.OtherHeadHpInfoChange, c.m_info.m_HP, c.m_info.m_maxHP);
                                    }
                                }
                            }
                        }
                        if (infos[(int)skilleffect.ReBorn] != null)
                        {
                            c.Alive();
                            if (c.mMainCharacter)
                            {
                                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int>(UIEventEnum.MainHeadHpInfoChange, c.m_info.m_HP, c.m_info.m_maxHP);
                            }
                            else
                            {
                                if (GameGlobalData.instance.m_seleteChatacter != null)
                                {
                                    if (c.m_info.m_ID == GameGlobalData.instance.m_seleteChatacter.m_info.m_ID)
                                    {
                                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int>(UIEventEnum.OtherHeadHpInfoChange, c.m_info.m_HP, c.m_info.m_maxHP);
                                    }
                                }
                            }

                        }
                        // The plain hit effect is skipped when either crit effect is present;
                        // crits play through OtherEffect below.
                        if (infos[(int)skilleffect.CritHit] == null && infos[(int)skilleffect.DoubleCritHit] == null)
                        {
                            c.OnShowHitEffect(skillDef);
                        }

                        if (infos[(int)skilleffect.Poison] != null)
                        {
                            c.OtherEffect(infos[(int)skilleffect.Poison], m_casterID, m_skillID);
                            c.PlayHurt();
                            if (c.mMainCharacter)
                            {
                                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int>(UIEventEnum.MainHeadHpInfoChange, c.m_info.m_HP, c.m_info.m_maxHP);
                            }
                            else
                            {
                                if (GameGlobalData.instance.m_seleteChatacter != null)
                                {
                                    if (c.m_info.m_ID == GameGlobalData.instance.m_seleteChatacter.m_info.m_ID)
                                    {
                                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int>(UIEventEnum.OtherHeadHpInfoChange, c.m_info.m_HP, c.m_info.m_maxHP);
                                    }
                                }
                            }

                        }

                        if (infos[(int)skilleffect.CritHit] != null)
                        {
                            c.OtherEffect(infos[(int)skilleffect.CritHit], m_casterID, m_skillID);
                            if (c.mMainCharacter)
                            {
                                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int>(UIEventEnum.MainHeadHpInfoChange, c.m_info.m_HP, c.m_info.m_maxHP);
                            }
                            else
                            {
                                if (GameGlobalData.instance.m_seleteChatacter != null)
                                {
                                    if (c.m_info.m_ID == GameGlobalData.instance.m_seleteChatacter.m_info.m_ID)
                                    {
                                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int>(UIEventEnum.OtherHeadHpInfoChange, c.m_info.m_HP, c.m_info.m_maxHP);
                                    }
                                }
                            }

                        }
                        if (infos[(int)skilleffect.DefenceCrit] != null)
                        {
                            c.OtherEffect(infos[(int)skilleffect.DefenceCrit], m_casterID, m_skillID);
                        }
                        if (infos[(int)skilleffect.DoubleCritHit] != null)
                        {
                            c.OtherEffect(infos[(int)skilleffect.DoubleCritHit], m_casterID, m_skillID);
                            if (c.mMainCharacter)
                            {
                                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int>(UIEventEnum.MainHeadHpInfoChange, c.m_info.m_HP, c.m_info.m_maxHP);
                            }
                            else
                            {
                                if (GameGlobalData.instance.m_seleteChatacter != null)
                                {
                                    if (c.m_info.m_ID == GameGlobalData.instance.m_seleteChatacter.m_info.m_ID)
                                    {
                                        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int>(UIEventEnum.OtherHeadHpInfoChange, c.m_info.m_HP, c.m_info.m_maxHP);
                                    }
                                }
                            }
                        }
                    }
                }
                // Resetting both parts means a repeat Show on this object waits for new effects
                // before anything plays again.
                m_effectList.Clear();
                m_show = false;
                return true;
            }
            return false;
        }
    }
    /// <summary>
    /// Caster id, then cast time, to the pending cast. The time is used only as a key that matches
    /// Use, Effect and Show for the same cast.
    /// </summary>
    Dictionary<long, Dictionary<long, SkillUseInfo>> m_dic;

    public SkillUseCheckManager()
    {
        m_dic = new Dictionary<long, Dictionary<long, SkillUseInfo>>();
    }

    /// <summary>
    /// Must run before Effect or Show, which ignore casts with no entry. A repeat Use with the same
    /// time and skill id resets m_show, so the display must be reached again; a different skill id
    /// at that time leaves the entry unchanged. Caster id 0 counts as already shown, so its effects
    /// play as soon as they arrive.
    /// </summary>
    public void Use(long characterID, int skillID,long time)
    {
        Dictionary<long, SkillUseInfo> charInfoDic;
        if (!m_dic.TryGetValue(characterID, out charInfoDic))
        {
            charInfoDic = new Dictionary<long, SkillUseInfo>();
            m_dic.Add(characterID, charInfoDic);
        }

        SkillUseInfo info;
        if (charInfoDic.TryGetValue(time, out info))
        {
            if (info.m_skillID == skillID)
            {
                info.m_skillID = skillID;
                info.m_show = false;
            }
        }
        else
        {
            info = new SkillUseInfo();
            info.m_casterID = characterID;
            info.m_skillID = skillID;
			info.m_time=time;
            if( characterID == 0)
            {
                info.m_show = true;
            }
            charInfoDic.Add(time, info);
        }
    }

    public void Effect(long casterID, int skillID,long time, IList<skill_effect> effect)
    {
        Dictionary<long, SkillUseInfo> charInfoDic;

        SkillUseInfo info;
        // Effects for a cast without a Use entry are dropped.
        if (m_dic.TryGetValue(casterID, out charInfoDic) && charInfoDic.TryGetValue(time,out info))
        {
            SkillDef skill = SingleInstance.SingleInstance<SkillDefManager>.instance.GetDataByID(skillID);
            // A missing definition or a launch time of 0 becomes 1, so the fallback always has a
            // nonzero delay. The task is armed before info.Effect so it can be removed at once if
            // the pair completes here.
            int launceTime = skill == null ? 1 : skill.m_launchtime;
            launceTime = launceTime == 0 ? 1 : launceTime;
            info.m_timeTask = SingleInstance.SingleInstance<TimeTaskManager>.instance.AddTask(ReCheck, launceTime, info);
            if (info.Effect(effect, casterID))
            {
                SingleInstance.SingleInstance<TimeTaskManager>.instance.RemoveTask(info.m_timeTask);
                // Removes only this cast; other pending casts of this caster stay.
                charInfoDic.Remove(time);
            }
        }
    }

    /// <summary>
    /// Called when the cast display is reached, and from ReCheck. An unknown caster or time does
    /// nothing, so a timer that fires after the entry is removed has no effect.
    /// </summary>
    public void Show(long casterID, int skillID, long time)
    {
        Dictionary<long, SkillUseInfo> charInfoDic;
        SkillUseInfo info;
        if (m_dic.TryGetValue(casterID, out charInfoDic) && charInfoDic.TryGetValue(time, out info))
        {
            if (info.OnShow())
            {
                SingleInstance.SingleInstance<TimeTaskManager>.instance.RemoveTask(info.m_timeTask);
                charInfoDic.Remove(time);
            }
        }
    }

    /// <summary>
    /// Fallback timer callback: forcing the shown state lets effects that arrived without a Show
    /// still play after the launch time.
    /// </summary>
    void ReCheck(object o)
    {
        SkillUseInfo info = o as SkillUseInfo;
        Show(info.m_casterID, info.m_skillID, info.m_time);
    }
}
