/// <summary>
/// A row of the MakeStrong table (Resources/Table/MakeStrongDef.json).
/// </summary>
public class MakeStrongDef
{
    /// <summary>
    /// Lookups go by this id, not m_index.
    /// </summary>
    public int m_id;
    public int m_index;
    public int m_headName;
    public int m_name;
    public int m_info;
    /// <summary>
    /// This and the other string fields load as empty, not null, when a row leaves them out.
    /// </summary>
    public string m_icon;
    public int m_openType;
    public string m_uIName;
    public string m_command;
    public int m_taskID;
    public int m_activityID;
    public int m_activitytype;
    public int m_mapID;
    public float m_posX;
    public float m_posY;
}
