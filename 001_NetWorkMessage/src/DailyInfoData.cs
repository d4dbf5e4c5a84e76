/// <summary>
/// A daily goal of the daily window: its row of DailyDef and how often it was done today.
/// </summary>
public class DailyInfoData
{
    public DailyDef m_def;
    public int m_doneCount;

    public DailyInfoData(DailyDef def, int doneCount)
    {
        m_def = def;
        m_doneCount = doneCount;
    }
}
