/// <summary>
/// A row of the Suit_props table (Resources/Table/Suit_propsDef.json).
/// The id is the kind (1 strengthen, 2 gem, 3 star), the career and the threshold written one after another.
/// </summary>
public class Suit_propsDef
{
    public int m_id;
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
    public int m_atk_speed;
    public string m_terms;
}
