using ProTable;

/// <summary>
/// The Keyword table, rows keyed by m_id.
/// </summary>
public class KeywordDefManager : DefManager<KeywordDefManager, KeywordDef>
{
    public KeywordDefManager() : base("KeywordDef", def => def.m_id) { }
}
