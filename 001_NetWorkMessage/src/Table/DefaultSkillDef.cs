/// <summary>
/// A row of the DefaultSkill table (Resources/Table/DefaultSkillDef.json).
/// Keyed by career; m_actively and m_passivity list skill ids separated by ';'.
/// </summary>
public class DefaultSkillDef
{
    public int m_id;
    public string m_actively;
    public string m_passivity;
}
