/// <summary>
/// A row of the WorldBoss table (Resources/Table/WorldBossDef.json).
/// </summary>
public class WorldBossDef
{
    /// <summary>
    /// WorldBossDefManager keys rows by this id, so a later row with the same id replaces the
    /// earlier one.
    /// </summary>
    public int m_id;
    public int m_name;
    public int m_info;
    public int m_place;
    public int m_mapID;
    public float m_posX;
    public float m_posY;
    public int m_fighting;
    /// <summary>
    /// TableUtil gives any string field a row leaves out an empty value, not null.
    /// </summary>
    public string m_modelname;
    public float m_model_scale;
    public string m_showlevle;
    public string m_reward_zs;
    public string m_reward_fs;
    public string m_reward_ds;
}
