using System.Collections.Generic;

/// <summary>
/// A day (1 to 7) of the seven-days target: its targets by tab type (dic) and whether the day is
/// unlocked yet.
/// </summary>
public class SevenDaysTargetData
{
    private int m_day;
    private bool m_unlock;
    private Dictionary<int, List<SevenactiveData>> m_dic = new Dictionary<int, List<SevenactiveData>>();

    public SevenDaysTargetData(int day)
    {
        m_day = day;
    }

    public int day
    {
        get { return m_day; }
    }

    public bool unlock
    {
        get { return m_unlock; }
        set { m_unlock = value; }
    }

    public Dictionary<int, List<SevenactiveData>> dic
    {
        get { return m_dic; }
    }

    /// <summary>
    /// The targets of a tab type, or null when the day has none.
    /// </summary>
    public List<SevenactiveData> GetList(int type)
    {
        List<SevenactiveData> list;
        return m_dic.TryGetValue(type, out list) ? list : null;
    }
}
