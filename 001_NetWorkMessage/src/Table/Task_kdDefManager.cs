using ProTable;

/// <summary>
/// The Task_kd table, rows keyed by m_id.
/// </summary>
public class Task_kdDefManager : DefManager<Task_kdDefManager, Task_kdDef>
{
    public Task_kdDefManager() : base("Task_kdDef", def => def.m_id) { }
}
