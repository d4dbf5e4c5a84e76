using ProTable;

/// <summary>
/// The Xilian table, rows keyed by m_id.
/// </summary>
public class XilianDefManager : DefManager<XilianDefManager, XilianDef>
{
    public XilianDefManager() : base("XilianDef", def => def.m_id) { }
}
