/// <summary>
/// A row of the Auction table (Resources/Table/AuctionDef.json).
/// </summary>
public class AuctionDef
{
    public int m_id;
}
