using ProTable;

/// <summary>
/// The MonsterProperty table, rows keyed by m_id.
/// </summary>
public class MonsterPropertyDefManager : DefManager<MonsterPropertyDefManager, MonsterPropertyDef>
{
    public MonsterPropertyDefManager() : base("MonsterPropertyDef", def => def.m_id) { }
}
