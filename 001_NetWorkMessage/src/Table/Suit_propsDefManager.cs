using ProTable;

/// <summary>
/// The Suit_props table, rows keyed by m_id.
/// </summary>
public class Suit_propsDefManager : DefManager<Suit_propsDefManager, Suit_propsDef>
{
    public Suit_propsDefManager() : base("Suit_propsDef", def => def.m_id) { }
}
