/// <summary>
/// A row of the Skill table (Resources/Table/SkillDef.json).
/// The id is the skill group times ten plus the level (10012: group 1001, level 2).
/// </summary>
public class SkillDef
{
    public int m_id;
    public int m_nameID;
    public int m_type;
    public int m_level;
    public int m_max_lv;
    public int m_passitive;
    public int m_proficiency;
    public string m_skillres;
    public string m_icon;
    public int m_study_level;
    public int m_limit_level;
    public string m_study_cost;
    public string m_level_up;
    public int m_animatingCD;
    public int m_cd;
    public int m_mp;
    public int m_autoJudge;
    public int m_effectType;
    public int m_launchtime;
    public int m_shake;
    public float m_shakeRange;
    public float m_shakeTime;
    public string m_skillmovie;
}
