/// <summary>
/// A row of the FirstPayPrize table (Resources/Table/FirstPayPrizeDef.json).
/// </summary>
public class FirstPayPrizeDef
{
    public int m_iD;
    public int m_price;
    public string m_yb_string;
    public string m_awardItems;
    public string m_zhanShiAwardItems;
    public string m_faShiAwardItems;
    public string m_daoShiAwardItems;
}
