/// <summary>
/// A row of the UnlockTips table (Resources/Table/UnlockTipsDef.json).
/// </summary>
public class UnlockTipsDef
{
    public int m_id;
    public int m_type;
    public int m_beginId;
    public int m_endId;
    public string m_taskIds;
    public string m_icon;
    public int m_str;
    public int m_des;
}
