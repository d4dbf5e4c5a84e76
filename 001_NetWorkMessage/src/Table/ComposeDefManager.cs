using ProTable;

/// <summary>
/// The Compose table, rows keyed by m_id.
/// </summary>
public class ComposeDefManager : DefManager<ComposeDefManager, ComposeDef>
{
    public ComposeDefManager() : base("ComposeDef", def => def.m_id) { }
}
