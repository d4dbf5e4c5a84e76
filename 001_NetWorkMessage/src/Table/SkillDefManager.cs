using ProTable;

/// <summary>
/// The Skill table, rows keyed by m_id.
/// </summary>
public class SkillDefManager : DefManager<SkillDefManager, SkillDef>
{
    public SkillDefManager() : base("SkillDef", def => def.m_id) { }
}
