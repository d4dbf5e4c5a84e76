using ProTable;

/// <summary>
/// The System_string table, rows keyed by m_id.
/// </summary>
public class System_stringDefManager : DefManager<System_stringDefManager, System_stringDef>
{
    public System_stringDefManager() : base("System_stringDef", def => def.m_id) { }
}
