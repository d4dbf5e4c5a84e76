/// <summary>
/// A row of the Vip table (Resources/Table/VipDef.json).
/// </summary>
public class VipDef
{
    public int m_id;
    public int m_viplevel;
    public int m_money;
    public int m_buygold;
    public string m_vipIntorduce;
    public int m_devote_times;
    public string m_add_exp_item;
    public int m_offline_exp;
}
