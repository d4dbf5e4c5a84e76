using ProTable;

/// <summary>
/// The DefaultSkill table, rows keyed by m_id.
/// </summary>
public class DefaultSkillDefManager : DefManager<DefaultSkillDefManager, DefaultSkillDef>
{
    public DefaultSkillDefManager() : base("DefaultSkillDef", def => def.m_id) { }
}
