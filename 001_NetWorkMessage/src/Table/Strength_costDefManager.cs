using ProTable;

/// <summary>
/// The Strength_cost table, rows keyed by m_id.
/// </summary>
public class Strength_costDefManager : DefManager<Strength_costDefManager, Strength_costDef>
{
    public Strength_costDefManager() : base("Strength_costDef", def => def.m_id) { }
}
