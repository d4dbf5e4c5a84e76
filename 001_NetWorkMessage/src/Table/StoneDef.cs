/// <summary>
/// A row of the Stone table (Resources/Table/StoneDef.json).
/// </summary>
public class StoneDef
{
    /// <summary>
    /// A repeated id keeps only the last such row.
    /// </summary>
    public int m_id;
    public int m_type;
    public int m_level;
    public int m_role_level;
    public int m_uplevel_exp;
    public int m_everylevel_exp;
    public int m_compose_id;
    public int m_compose_coin;
    /// <summary>
    /// Loads as an empty string, not null, when the row leaves it out.
    /// </summary>
    public string m_desc;
    public int m_fighting_zs;
    public int m_fighting_fs;
    public int m_fighting_ds;
    /// <summary>
    /// These values, like every int field here, load as 0 when a row leaves them out.
    /// </summary>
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
}
