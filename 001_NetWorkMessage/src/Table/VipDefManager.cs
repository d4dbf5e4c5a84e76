using ProTable;

/// <summary>
/// The Vip table, rows keyed by m_id.
/// </summary>
public class VipDefManager : DefManager<VipDefManager, VipDef>
{
    public VipDefManager() : base("VipDef", def => def.m_id) { }
}
