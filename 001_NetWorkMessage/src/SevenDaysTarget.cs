/*
 * Shows or hides the seven-day activity icon, and drives its time label and red-dot reminder from
 * ActivityManager and SevenDaysTargetDataManager. Activity events and the function-limit event all
 * go through ActivityNotice. ActivityNotice sets visibility, resets the label and grid, and
 * recomputes the reminder. Reward and shop events only recompute the reminder. A time task started
 * in Awake calls CheckAll on the data manager while the activity is Open. Update rewrites the
 * label each frame from the state of the shared static m_data. Subscriptions run from Awake to
 * OnDestroy rather than following enable and disable, so a hidden icon still receives events and
 * can reappear.
 */
using System.Collections.Generic;
using UnityCommon.SingleInstance;
using UnityEngine;

/// <summary>
/// 七日目标Icon
/// </summary>
public class SevenDaysTarget : MonoBehaviour
{
    /// <summary>
    /// Activity id passed to the activity checks and to the unlock-animation check and animation.
    /// </summary>
    private const int m_activeID = 3;
    [SerializeField]
    private UIGrid m_grid;
    [SerializeField]
    private UIJumpLabel m_time;
    [SerializeField]
    private GameObject m_reminder;

    /// <summary>
    /// Static, so every instance of the icon reads the same activity record; it is only read here.
    /// </summary>
    public static ActivityDataBase m_data;

    /// <summary>
    /// Handle of the time task created in Awake, kept so OnDestroy can remove the task.
    /// </summary>
    private TimeTask m_tt;

    private void Awake()
    {
        UIEventManager.instance.AddEvent(UIEventEnum.SevenDaysWillOpen, ActivityNotice);
        UIEventManager.instance.AddEvent(UIEventEnum.SevenDaysOpen, ActivityNotice);
        UIEventManager.instance.AddEvent(UIEventEnum.SevenDaysClose, ActivityNotice);
        UIEventManager.instance.AddEvent(UIEventEnum.SevenDaysActiveReceiveReturn, Reminder);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.SevenDaysRewardReminder, Reminder);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.SevenDaysShopReminder, Reminder);

        UIEventManager.instance.AddEvent(UIEventEnum.FunctionLimitRef, Ref);
        
        // The callback checks the state on each run, so CheckAll only happens while the activity
        // is Open.
        m_tt = TimeTaskManager.instance.AddTask((o) => {
            if (m_data != null && m_data.state == ActivityState_Type.Open) {
                SevenDaysTargetDataManager.instance.CheckAll();
            }
        }, float.MaxValue, 5, null, null);
    }

    private void Start()
    {
        ActivityNotice();
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.SevenDaysWillOpen, ActivityNotice);
        UIEventManager.instance.RemoveEvent(UIEventEnum.SevenDaysOpen, ActivityNotice);
        UIEventManager.instance.RemoveEvent(UIEventEnum.SevenDaysClose, ActivityNotice);
        UIEventManager.instance.RemoveEvent(UIEventEnum.SevenDaysActiveReceiveReturn, Reminder);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.SevenDaysRewardReminder, Reminder);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.SevenDaysShopReminder, Reminder);

        UIEventManager.instance.RemoveEvent(UIEventEnum.FunctionLimitRef, Ref);

        TimeTaskManager.instance.RemoveTask(m_tt);
    }

    private void Ref() {
        ActivityNotice();
    }

    /// <summary>
    /// Single refresh path shared by the open, will-open, close and function-limit events and by
    /// Start.
    /// </summary>
    private void ActivityNotice()
    {
        // The icon counts as active only when both the simple activity check and the VIP check on
        // m_data pass.
        bool active = ActivityManager.Instance.JudgeSimpleActive(m_activeID) && ActivityManager.instance.VipLevleLimit(m_data);
        // The unlock animation needs both its own permission and an active icon, so a hidden icon
        // never animates.
        if (UnLockAnimationControl.instance.JudgeCanPlayAni(m_activeID) && active)
        {
            new UnLockAnimation(gameObject, m_activeID);
        }

        gameObject.SetActive(active);

        // Clearing bJump lets the Open branch of Update write its fixed text again.
        m_time.bJump = false;
        // Visibility may have just changed, so the grid is asked to lay out its children again.
        m_grid.repositionNow = true;

        Reminder();
    }

    private void Update()
    {
        if (m_data != null)
        {
            switch (m_data.state)
            {
                case ActivityState_Type.Open:
                    if (!m_time.bJump)
                    {
                        m_time.SetText(Helpers.Language(10066));
                    }
                    break;
                case ActivityState_Type.Close:
                    // Only a DailyActivityDataBase carries startTime; any other record type gives
                    // a countdown of 0.
                    DailyActivityDataBase data = m_data as DailyActivityDataBase;

                    int deltaTime = data == null ? 0 : data.startTime - (int)Helpers.serverTime;
                    // A start time already passed clamps to 0 instead of showing a negative
                    // countdown.
                    deltaTime = deltaTime <= 0 ? 0 : deltaTime;

                    // Splits the seconds into minutes and remainder, e.g. 125 s gives 2 and 5 as
                    // the format arguments; a literal "/n" in the text becomes a newline.
                    string label = string.Format(Helpers.Language(900238), deltaTime / 60, deltaTime % 60).Replace("/n", "\n");
                    m_time.SetText(label, false);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Adapter for events that carry an int; the value is ignored.
    /// </summary>
    private void Reminder(int para)
    {
        Reminder();
    }

    /// <summary>
    /// Checks three sources in turn and stops at the first hit: activity boxes still not collected,
    /// then any entry in Mailbox state under unlocked days only, then the per-shop reminder flag.
    /// </summary>
    private void Reminder()
    {
        bool active = false;

        foreach (SevenactiveBoxData box in SevenDaysTargetDataManager.instance.activeData)
        {
            if (box.prizeState == ActivePrizeState_Type.noGet)
            {
                active = true;
                break;
            }
        }

        if (!active)
        {
            foreach (SevenDaysTargetData data in SevenDaysTargetDataManager.instance.data.Values)
            {
                if (!data.unlock)
                {
                    continue;
                }

                foreach (List<SevenactiveData> list in data.dic.Values)
                {
                    foreach (SevenactiveData d in list)
                    {
                        if (d.prizeState == PrizeStateEnum.Mailbox)
                        {
                            active = true;
                            break;
                        }
                    }

                    if (active)
                    {
                        break;
                    }
                }

                if (active)
                {
                    break;
                }
            }
        }

        if (!active)
        {
            foreach (KeyValuePair<int, List<SevenactiveShopData>> kvp in SevenDaysTargetDataManager.instance.shopData)
            {
                active = SevenDaysTargetDataManager.instance.GetShopReminder(kvp.Key);

                if (active)
                {
                    break;
                }
            }
        }

        // SetActive is only called when the dot's state actually changes.
        if (m_reminder.activeSelf != active)
        {
            m_reminder.SetActive(active);
        }
    }

    /// <summary>
    /// 点击按钮触发
    /// </summary>
    public void ButtonOnClick()
    {
        // If the activity is open, the panel opens with the "open:!" command; otherwise a
        // NewMessage event carries the not-open text.
        if (m_data.state == ActivityState_Type.Open)
        {
            UIManager.instance.OpenUI<UISevenDaysTarget>(PanelShowStyle.Nomal).SetCommand("open:!");
        }       
        else
        {
            UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, Helpers.Language(900246));
        }
    }
}
