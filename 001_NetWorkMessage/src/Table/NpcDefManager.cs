using ProTable;

/// <summary>
/// The Npc table, rows keyed by m_id.
/// </summary>
public class NpcDefManager : DefManager<NpcDefManager, NpcDef>
{
    public NpcDefManager() : base("NpcDef", def => def.m_id) { }
}
