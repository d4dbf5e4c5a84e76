using ProTable;

/// <summary>
/// The Medal table, rows keyed by m_id.
/// </summary>
public class MedalDefManager : DefManager<MedalDefManager, MedalDef>
{
    public MedalDefManager() : base("MedalDef", def => def.m_id) { }
}
