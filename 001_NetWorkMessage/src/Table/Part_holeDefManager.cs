using ProTable;

/// <summary>
/// The Part_hole table, rows keyed by m_id.
/// </summary>
public class Part_holeDefManager : DefManager<Part_holeDefManager, Part_holeDef>
{
    public Part_holeDefManager() : base("Part_holeDef", def => def.m_id) { }
}
