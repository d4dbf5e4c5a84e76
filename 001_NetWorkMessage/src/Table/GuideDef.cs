/// <summary>
/// A row of the Guide table (Resources/Table/GuideDef.json).
/// </summary>
public class GuideDef
{
    /// <summary>
    /// Lookups use this id, not m_index, and a repeated id keeps only the last row.
    /// </summary>
    public int m_id;
    public int m_index;
    public int m_type;
    public int m_triggerType;
    public int m_trigger;
    public int m_next;
    /// <summary>
    /// Loads as an empty string, not null, when the row leaves it out.
    /// </summary>
    public string m_pos;
    public int m_alpha;
    public int m_boxType;
    public int m_boxSizeWidth;
    public int m_boxSizeHight;
    public int m_desc;
    public int m_before_audio;
    public int m_after_audio;
    public int m_direction;
    public int m_special;
}
