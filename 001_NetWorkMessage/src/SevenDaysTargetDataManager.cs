using System.Collections.Generic;

/// <summary>
/// Data of the seven-days target: the seven days, the activeness boxes and each day's shop.
/// Day n unlocks n - 1 days after the activity started; CheckAll (run every few seconds while the
/// activity is open) unlocks the days whose time has come and reports them.
/// </summary>
public class SevenDaysTargetDataManager : SingleInstance.SingleInstance<SevenDaysTargetDataManager>
{
    public const int Days = 7;

    private Dictionary<int, SevenDaysTargetData> m_data = new Dictionary<int, SevenDaysTargetData>();
    private List<SevenactiveBoxData> m_activeData = new List<SevenactiveBoxData>();
    private List<KeyValuePair<int, List<SevenactiveShopData>>> m_shopData = new List<KeyValuePair<int, List<SevenactiveShopData>>>();

    public SevenDaysTargetDataManager()
    {
        for (int day = 1; day <= Days; day++)
        {
            m_data.Add(day, new SevenDaysTargetData(day));
        }
    }

    public Dictionary<int, SevenDaysTargetData> data
    {
        get { return m_data; }
    }

    public List<SevenactiveBoxData> activeData
    {
        get { return m_activeData; }
    }

    public List<KeyValuePair<int, List<SevenactiveShopData>>> shopData
    {
        get { return m_shopData; }
    }

    /// <summary>
    /// True while the day is unlocked and its shop still has an offer to buy.
    /// </summary>
    public bool GetShopReminder(int day)
    {
        SevenDaysTargetData dayData;
        if (!m_data.TryGetValue(day, out dayData) || !dayData.unlock)
        {
            return false;
        }
        foreach (KeyValuePair<int, List<SevenactiveShopData>> shop in m_shopData)
        {
            if (shop.Key == day)
            {
                return shop.Value.Exists(s => s.surplus > 0);
            }
        }
        return false;
    }

    public void CheckAll()
    {
        DailyActivityDataBase activity = SevenDaysTarget.m_data as DailyActivityDataBase;
        if (activity == null)
        {
            return;
        }
        long days = (Helpers.serverTime - activity.startTime) / Helpers.secondOfDay + 1;
        foreach (SevenDaysTargetData dayData in m_data.Values)
        {
            if (!dayData.unlock && dayData.day <= days)
            {
                dayData.unlock = true;
                UIEventManager.instance.OnEvent(UIEventEnum.SevenDaysUnlock, dayData.day);
                UIEventManager.instance.OnEvent(UIEventEnum.SevenDaysRewardReminder, dayData.day);
                UIEventManager.instance.OnEvent(UIEventEnum.SevenDaysShopReminder, dayData.day);
            }
        }
    }
}
