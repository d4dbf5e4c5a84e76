/*
 * Shows a treasure activity panel that is refreshed by activity award events. OnStart subscribes
 * one handler to both the open and update events, and OnDestroy removes it. The handler stores the
 * received data, then fills the prop slots from it. Every frame, Update redraws a countdown to the
 * activity's end time.
 */
using UnityEngine;

public class FamTreasure : TargetBase
{
    [SerializeField]
    UILabel m_title;
    [SerializeField]
    UIGrid m_grid;
    [SerializeField]
    Prop[] m_prop;
    [SerializeField]
    UILabel m_countdown;

    FamTreasureActivityData m_data;

    public override void OnStart()
    {
        base.OnStart();
        UIEventManager.instance.AddEvent<DailyActivityDataBase>(UIEventEnum.ActivityAwardOpen, FamTreasureUpdate);
        UIEventManager.instance.AddEvent<DailyActivityDataBase>(UIEventEnum.ActivityAwardUpdate, FamTreasureUpdate);
        m_title.text = Helpers.Language(901450);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<DailyActivityDataBase>(UIEventEnum.ActivityAwardOpen, FamTreasureUpdate);
        UIEventManager.instance.RemoveEvent<DailyActivityDataBase>(UIEventEnum.ActivityAwardUpdate, FamTreasureUpdate);
    }

    void FamTreasureUpdate(DailyActivityDataBase data)
    {
        // The as cast gives null for any other activity type, which stops both the slot refresh
        // and the countdown.
        m_data = data as FamTreasureActivityData;
        UpdateInfo();
    }

    void UpdateInfo()
    {
        if (m_data != null)
        {
            for (int i = 0; i < m_prop.Length; i ++)
            {
                if (m_prop[i] != null)
                {
                    // Slots past the end of the data's prop list are reset.
                    if (i < m_data.props.Count)
                    {
                        m_prop[i].Set(m_data.props[i]);
                    }
                    else
                    {
                        m_prop[i].Reset();
                    }
                }

                m_grid.Reposition();
            }
        }
    }

    void Update()
    {
        if (m_data != null)
        {
            // The countdown is clamped at zero, so 125 seconds left shows as 2 minutes and 5
            // seconds.
            int countdown = m_data.endTime - (int)Helpers.serverTime;
            countdown = countdown <= 0 ? 0 : countdown;
            // The localized text marks line breaks with "/n".
            m_countdown.text = string.Format(Helpers.Language(400035).Replace("/n", "\n"), countdown / 60, countdown % 60);
        }
    }
}
