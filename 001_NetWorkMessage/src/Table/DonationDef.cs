/// <summary>
/// A row of the Donation table (Resources/Table/DonationDef.json).
/// </summary>
public class DonationDef
{
    public int m_id;
    public int m_name;
    public int m_costtype;
    public int m_cost;
    public int m_get1;
    public int m_get2;
}
