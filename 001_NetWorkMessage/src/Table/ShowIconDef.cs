/// <summary>
/// A row of the ShowIcon table (Resources/Table/ShowIconDef.json).
/// </summary>
public class ShowIconDef
{
    public int m_id;
    public int m_open_taskid;
    public int m_daily_activities;
}
