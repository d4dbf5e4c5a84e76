/// <summary>
/// A row of the Equip_star table (Resources/Table/Equip_starDef.json).
/// The id is the equipment item id followed by the star (10010501 at star 2: 100105012).
/// </summary>
public class Equip_starDef
{
    public long m_id;
    public int m_quality;
    public int m_star;
    public int m_next_id;
    public int m_coin;
    public string m_cost_item;
    public int m_hp;
    public int m_atk_min;
    public int m_atk_max;
    public int m_magic_min;
    public int m_magic_max;
    public int m_dow_min;
    public int m_dow_max;
    public int m_def;
    public int m_magic_def;
    public int m_hit;
    public int m_miss;
    public int m_crit;
    public int m_crit_dodge;
    public int m_ren_xin;
}
