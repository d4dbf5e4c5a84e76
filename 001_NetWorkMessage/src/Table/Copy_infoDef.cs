/// <summary>
/// A row of the Copy_info table (Resources/Table/Copy_infoDef.json).
/// </summary>
public class Copy_infoDef
{
    /// <summary>
    /// This is the row key, and Copy_infoDefManager indexes the rows by it, so GetDataByID returns
    /// null for an id that no row carries.
    /// </summary>
    public int m_id;
    public int m_name;
    public int m_info;
    public int m_type;
    public int m_mapType;
    public int m_mapID;
    public int m_difficulty;
    public int m_enterLevel;
    public int m_enter_task;
    /// <summary>
    /// The string fields hold the table's raw text, and nothing in this class parses or checks
    /// them.
    /// </summary>
    public string m_boss_id;
    public int m_bossName;
    public string m_days;
    public string m_followLv;
    public string m_items_zs;
    public string m_items_fs;
    public string m_items_ds;
    public string m_lucky_items;
    public string m_music_id;
    public string m_buy_price;
    public string m_bind_buy_price;
    public int m_cd_Id;
    public int m_free_cd;
    public string m_vip_BuyCount;
    public int m_tips_id;
    public int m_fighting;
    public int m_copy_monster_name;
}
