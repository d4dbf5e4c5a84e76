using ProTable;

/// <summary>
/// The League_cjg table, rows keyed by m_id.
/// </summary>
public class League_cjgDefManager : DefManager<League_cjgDefManager, League_cjgDef>
{
    public League_cjgDefManager() : base("League_cjgDef", def => def.m_id) { }
}
