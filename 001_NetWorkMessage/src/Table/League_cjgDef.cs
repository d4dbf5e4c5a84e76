/// <summary>
/// A row of the League_cjg table (Resources/Table/League_cjgDef.json).
/// </summary>
public class League_cjgDef
{
    /// <summary>
    /// Lookups go by this id alone; m_type and m_level play no part, and a repeated id keeps only
    /// the last row.
    /// </summary>
    public int m_id;
    public int m_type;
    public int m_level;
    public int m_nameID;
    /// <summary>
    /// Loads as empty, not null, when left out.
    /// </summary>
    public string m_icon_name;
    public int m_cost;
    public int m_limit_lv;
    public int m_next_id;
    public double m_exp;
    public int m_hp;
    public int m_phy_atk_min;
    public int m_phy_atk_max;
    public int m_magic_atk_min;
    public int m_magic_atk_max;
    public int m_dow_atk_min;
    public int m_dow_atk_max;
    public int m_phy_def;
    public int m_magic_def;
}
