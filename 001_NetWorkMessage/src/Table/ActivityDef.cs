/// <summary>
/// A row of the Activity table (Resources/Table/ActivityDef.json).
/// </summary>
public class ActivityDef
{
    public int m_iD;
    public int m_type;
    public int m_detailType;
    public int m_name;
    public int m_content;
    public int m_time;
    public int m_details;
    public int m_order;
    public int m_level;
    public int m_viplevel;
    public int m_mapId;
    public string m_times;
    public string m_args;
    /// <summary>
    /// Items the activity shows (a daily activity's drops), "id,count;id,count".
    /// </summary>
    public string m_props;
}
