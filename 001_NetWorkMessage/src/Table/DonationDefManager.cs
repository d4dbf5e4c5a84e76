using ProTable;

/// <summary>
/// The Donation table, rows keyed by m_id.
/// </summary>
public class DonationDefManager : DefManager<DonationDefManager, DonationDef>
{
    public DonationDefManager() : base("DonationDef", def => def.m_id) { }
}
