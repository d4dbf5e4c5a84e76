/// <summary>
/// A row of the Pay table (Resources/Table/PayDef.json).
/// </summary>
public class PayDef
{
    public int m_id;
    public string m_name;
    public int m_androidOrIos;
    public int m_realMoney;
    public int m_gameMoney;
    public string m_google_PID;
    public string m_appproductID;
    public string m_igaworks;
    public string m_category_code;
}
