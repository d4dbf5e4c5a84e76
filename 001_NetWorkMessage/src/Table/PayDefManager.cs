using ProTable;

/// <summary>
/// The Pay table, rows keyed by m_id.
/// </summary>
public class PayDefManager : DefManager<PayDefManager, PayDef>
{
    public PayDefManager() : base("PayDef", def => def.m_id) { }
}
