/// <summary>
/// A row of the Buff table (Resources/Table/BuffDef.json).
/// </summary>
public class BuffDef
{
    public int m_id;
    public string m_type;
    public string m_icon;
    public string m_desc;
}
