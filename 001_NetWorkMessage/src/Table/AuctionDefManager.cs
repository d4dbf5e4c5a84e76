using ProTable;

/// <summary>
/// The Auction table, rows keyed by m_id.
/// </summary>
public class AuctionDefManager : DefManager<AuctionDefManager, AuctionDef>
{
    public AuctionDefManager() : base("AuctionDef", def => def.m_id) { }
}
