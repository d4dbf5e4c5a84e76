using ProTable;

/// <summary>
/// The Change_target table, rows keyed by m_id.
/// </summary>
public class Change_targetDefManager : DefManager<Change_targetDefManager, Change_targetDef>
{
    public Change_targetDefManager() : base("Change_targetDef", def => def.m_id) { }
}
