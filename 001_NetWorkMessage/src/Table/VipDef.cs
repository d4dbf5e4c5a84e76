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
    /// <summary>
    /// The level's one-time reward and its daily reward, "id,count;id,count".
    /// </summary>
    public string m_vip_award;
    public string m_daily_award;
    /// <summary>
    /// Exp scrolls the level may use a day.
    /// </summary>
    public int m_exp_reel;
}
