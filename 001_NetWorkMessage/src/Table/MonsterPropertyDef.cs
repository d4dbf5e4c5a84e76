/// <summary>
/// A row of the MonsterProperty table (Resources/Table/MonsterPropertyDef.json).
/// </summary>
public class MonsterPropertyDef
{
    public int m_id;
    public int m_monster_name;
    public int m_monster_type;
    public int m_level;
    public string m_head;
    public string m_name;
    public string m_model;
}
