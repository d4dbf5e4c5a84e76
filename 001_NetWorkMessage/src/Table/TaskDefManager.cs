using ProTable;

/// <summary>
/// The Task table, rows keyed by m_id.
/// </summary>
public class TaskDefManager : DefManager<TaskDefManager, TaskDef>
{
    public TaskDefManager() : base("TaskDef", def => def.m_id) { }
}
