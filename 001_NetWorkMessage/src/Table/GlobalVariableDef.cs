/// <summary>
/// A row of the GlobalVariable table (Resources/Table/GlobalVariableDef.json).
/// The table has one row, id 1.
/// </summary>
public class GlobalVariableDef
{
    /// <summary>
    /// A second row with this id would replace the first in the loaded table.
    /// </summary>
    public int m_id;
    public int m_gemInlayLevel;
    public int m_guild_max_level;
    public int m_activity_tips;
    /// <summary>
    /// A check for a missing setting should test for an empty string, since this and the other
    /// string fields load as empty when left out.
    /// </summary>
    public string m_heartbeat;
    public int m_loadingStringLength;
    public string m_mapexp;
    public int m_forbid_fly;
    public int m_auction_exchange_rate;
    public string m_flyshoe;
    public int m_jumpUI;
    public string m_kilo_tower_team_award;
    public string m_kilo_tower_team_targetaward;
    public int m_kilo_tower_team_max_time;
    public int m_newProtectLevel;
    /// <summary>
    /// The loader fills in only null strings, so if a row leaves out this or m_openGridLv, that
    /// array stays null rather than empty.
    /// </summary>
    public int[] m_openGridGold;
    public int[] m_openGridLv;
    public string m_properties;
    public int m_recoverLifeGold;
    public int m_shopself_viplevel;
    public int m_viplevel_autostrength_equip;
    public int m_warehouse_type;
    public string m_guildItem;
    public string m_kilo_tower_promote;
    public string m_kilo_tower_sweep;
    public string m_kilo_tower_forbid_item;
    public string m_pkInterval;
}
