/// <summary>
/// A row of the Equipment table (Resources/Table/EquipmentDef.json).
/// </summary>
public class EquipmentDef
{
    /// <summary>
    /// m_id is the key EquipmentDefManager files this row under in data.
    /// </summary>
    public int m_id;
    public int m_max_hole;
    /// <summary>
    /// Equip_starDef has fields of these same names from m_hp through m_crit_dodge, plus m_ren_xin.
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
