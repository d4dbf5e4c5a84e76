using ProTable;

/// <summary>
/// The Freestyle table, rows keyed by m_id.
/// </summary>
public class FreestyleDefManager : DefManager<FreestyleDefManager, FreestyleDef>
{
    public FreestyleDefManager() : base("FreestyleDef", def => def.m_id) { }
}
