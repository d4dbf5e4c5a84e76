/// <summary>
/// Cooldown shown on one skill-wheel button: the skill (full id) it belongs to and its times in
/// seconds. The shared list Helpers.coolLocal keeps one per skill so a running cooldown outlives
/// refreshes of the wheel.
/// </summary>
public class CoolLocal
{
    public int LocalSkillID;
    /// <summary>
    /// Seconds of the skill's action (SkillDef.m_animatingCD).
    /// </summary>
    public float m_animationCD;
    /// <summary>
    /// Game time the running cooldown ends at; 0 when none runs.
    /// </summary>
    public float m_endTime;
    public float m_cd;

    public CoolLocal(int skillID, float cd)
    {
        LocalSkillID = skillID;
        SkillDef def = SingleInstance<SkillDefManager>.instance.GetDataByID(skillID);
        m_animationCD = def == null ? 0f : def.m_animatingCD * 0.001f;
        if (cd > 0f)
        {
            Begin(cd);
        }
    }

    public void Begin(float cd)
    {
        m_cd = cd;
        m_endTime = UnityEngine.Time.time + cd;
    }

    public void Over()
    {
        m_endTime = 0f;
    }

    /// <summary>
    /// Seconds of cooldown left, 0 when ready.
    /// </summary>
    public float Left
    {
        get { return UnityEngine.Mathf.Max(0f, m_endTime - UnityEngine.Time.time); }
    }

    /// <summary>
    /// Hint on a wheel button whose skill is not set yet: the level the skill is learned at.
    /// </summary>
    public string GetSkiillUnLockText
    {
        get
        {
            SkillDef def = SingleInstance<SkillDefManager>.instance.GetDataByID(LocalSkillID);
            return def == null ? string.Empty : string.Format(Helpers.Language(Define.ID_Chat_World_Level_Limit), def.m_study_level);
        }
    }

    /// <summary>
    /// The wheel button of the skill: its place among the main character's active skills, whose
    /// unlock hints the empty buttons show in the same order.
    /// </summary>
    public int GetSkillPosition
    {
        get
        {
            System.Collections.Generic.List<Skill> list = SingleInstance<MainCharacterSkills>.instance.GetActivelyList;
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].GetInfo().m_id / 10 == LocalSkillID / 10)
                {
                    return i;
                }
            }
            return list.Count;
        }
    }
}
