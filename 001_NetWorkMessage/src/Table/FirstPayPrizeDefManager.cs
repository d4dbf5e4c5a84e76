using ProTable;

/// <summary>
/// The FirstPayPrize table, rows keyed by m_iD.
/// </summary>
public class FirstPayPrizeDefManager : DefManager<FirstPayPrizeDefManager, FirstPayPrizeDef>
{
    public FirstPayPrizeDefManager() : base("FirstPayPrizeDef", def => def.m_iD) { }
}
