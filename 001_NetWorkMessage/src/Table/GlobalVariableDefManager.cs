using ProTable;

/// <summary>
/// The GlobalVariable table, rows keyed by m_id.
/// </summary>
public class GlobalVariableDefManager : DefManager<GlobalVariableDefManager, GlobalVariableDef>
{
    public GlobalVariableDefManager() : base("GlobalVariableDef", def => def.m_id) { }
}
