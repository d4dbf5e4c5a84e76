/*
 * Two panels built on TargetBase, BraveTrials and ExorciseDemons, each show one activity's title,
 * first reward prop and a minutes-and-seconds countdown to its end. Each subscribes in OnStart to
 * its open and update events, stores the event's data in m_data and refreshes the prop, and
 * OnDestroy removes both handlers. Update recomputes the countdown every frame from endTime and
 * Helpers.serverTime. BraveTrials also pulls current data in Open, while ExorciseDemons gets its
 * data only from the two events.
 */
using ProtoNetWorkMessage;
using UnityEngine;
using SingleInstance;

public class BraveTrials : TargetBase
{
    /// <summary> 活动标题 </summary>
    [SerializeField]
    UILabel m_title;
    /// <summary>  物品 </summary>
    [SerializeField]
    Prop m_prop;
    /// <summary> 倒计时 </summary>
    [SerializeField]
    UILabel m_countdown;

    BraveTrialsActivityData m_data;

    public override void OnStart()
    {
        base.OnStart();
        SingleInstance<UIEventManager>.instance.AddEvent<BraveTrialsActivityData>(UIEventEnum.BraveTrialsOpen, BraveTrialsUpdate);
        SingleInstance<UIEventManager>.instance.AddEvent<BraveTrialsActivityData>(UIEventEnum.BraveTrialsUpdate, BraveTrialsUpdate);
        m_title.text = Helpers.Language(901402);
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<BraveTrialsActivityData>(UIEventEnum.BraveTrialsOpen, BraveTrialsUpdate);
        SingleInstance<UIEventManager>.instance.RemoveEvent<BraveTrialsActivityData>(UIEventEnum.BraveTrialsUpdate, BraveTrialsUpdate);
    }

    // The activity may have opened before this panel was made, so its data is read on opening.
    public override void Open()
    {
        base.Open();
        BraveTrialsUpdate(SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.BraveTrials) as BraveTrialsActivityData);
    }

    void BraveTrialsUpdate(BraveTrialsActivityData data)
    {
        m_data = data;
        UpdateInfo();
    }

    void UpdateInfo()
    {
        // The first prop is given m_data.number before m_prop shows it; with no data or no props
        // the displayed prop stays as it was.
        if (m_data != null && m_data.props.Count > 0)
        {
            m_data.props[0].UpdateNumber(m_data.number);
            m_prop.Set(m_data.props[0]);
        }
    }

    void Update()
    {
        if (m_data != null)
        {
            // Seconds left, clamped at zero; 90 seconds formats as 1 and 30.
            int time = m_data.endTime - (int)Helpers.serverTime;
            time = time <= 0 ? 0 : time;
            m_countdown.text = string.Format(Helpers.Language(400035).Replace("/n", "\n"), (time / 60), (time % 60));
        }
    }
}

public class ExorciseDemons : TargetBase
{
    /// <summary> 活动标题 </summary>
    [SerializeField]
    UILabel m_title;
    /// <summary>  物品 </summary>
    [SerializeField]
    Prop m_prop;
    /// <summary> 倒计时 </summary>
    [SerializeField]
    UILabel m_countdown;

    ExorciseDemonsActivityData m_data;

    public override void OnStart()
    {
        base.OnStart();
        SingleInstance<UIEventManager>.instance.AddEvent<ExorciseDemonsActivityData>(UIEventEnum.ExorciseDemonsOpen, ExorciseDemonsUpdate);
        SingleInstance<UIEventManager>.instance.AddEvent<ExorciseDemonsActivityData>(UIEventEnum.ExorciseDemonsUpdate, ExorciseDemonsUpdate);
        m_title.text = Helpers.Language(901401);
    }

    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<ExorciseDemonsActivityData>(UIEventEnum.ExorciseDemonsOpen, ExorciseDemonsUpdate);
        SingleInstance<UIEventManager>.instance.RemoveEvent<ExorciseDemonsActivityData>(UIEventEnum.ExorciseDemonsUpdate, ExorciseDemonsUpdate);
    }

    void ExorciseDemonsUpdate(ExorciseDemonsActivityData data)
    {
        m_data = data;
        UpdateInfo();
    }

    void UpdateInfo()
    {
        // As in BraveTrials, only the first prop is shown, carrying m_data.number.
        if (m_data != null && m_data.props.Count > 0)
        {
            m_data.props[0].UpdateNumber(m_data.number);
            m_prop.Set(m_data.props[0]);
        }
    }

    void Update()
    {
        if (m_data != null)
        {
            // Same countdown as BraveTrials, clamped at zero once endTime has passed.
            int time = m_data.endTime - (int)Helpers.serverTime;
            time = time <= 0 ? 0 : time;
            m_countdown.text = string.Format(Helpers.Language(400035).Replace("/n", "\n"), (time / 60), (time % 60));
        }
    }
}
