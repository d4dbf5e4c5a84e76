/// <summary>
/// A row of the Freestyle table (Resources/Table/FreestyleDef.json).
/// </summary>
public class FreestyleDef
{
    /// <summary>
    /// When two rows share this id, the later one in the JSON replaces the earlier, so only one of
    /// them can be looked up.
    /// </summary>
    public int m_id;
    public int m_name_id;
    public int m_quality;
    public int m_part_type;
    /// <summary>
    /// A check for a missing model should test for an empty string: a row that leaves this or any
    /// other string out loads it as empty, never null.
    /// </summary>
    public string m_model_id;
    public string m_icon_id;
    public int m_activation_icon;
    public string m_activation_cost_item;
    public int m_level;
    public int m_max_level;
    /// <summary>
    /// A row without this key loads it as 0.
    /// </summary>
    public int m_next_id;
    public string m_cost_item;
    public string m_activation_cost_coin;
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
    public int m_crit_damage;
    public int m_aspeed;
    public int m_speed;
    public int m_rebound_damage;
    public int m_suck_blood;
}
