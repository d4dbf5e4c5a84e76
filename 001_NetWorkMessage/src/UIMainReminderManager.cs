/*
 * Keeps two summary red dots in step with the red dots on individual buttons. Awake pairs each
 * listed button with its child named by reminderName, hides both summary dots, caches
 * TopRightButtons and subscribes RefRemainderActive to the UIMainReminderRef event.
 * RefRemainderActive counts the pairs where both the button and its dot are active. It shows
 * m_reminder only when at least one such pair is active and TopRightButtons.CanShowArrowReminder
 * is true. m_adjustActivityReminders shows when any adjust-activity pair is active. The refresh
 * runs on every FixedUpdate as well as on the event, so the dots follow children toggled by other
 * code without any notification.
 */
using System.Collections.Generic;
using UnityEngine;

//主界面小红点的逻辑控制管理

public class UIMainReminderManager : MonoBehaviour
{
    private const string reminderName = "Reminder";
    private const float UpdateUIFream = 0.8f;
    //右下角的小红点
    [SerializeField]
    private GameObject m_reminder;

    //右上角的多个小红点
    [SerializeField]
    private List<GameObject> m_buttonList = new List<GameObject>();
    //活动调整提示
    [SerializeField]
    private GameObject m_adjustActivityReminders;
    [SerializeField]
    private List<GameObject> m_adjustActivity = new List<GameObject>();
    //按钮和他的子小红点
    private Dictionary<GameObject, GameObject> m_reminderDic = new Dictionary<GameObject, GameObject>();
    private Dictionary<GameObject, GameObject> m_adjustActivityDic = new Dictionary<GameObject, GameObject>();

    private TopRightButtons m_topRightButtons;

    private void Awake()
    {
        //赋值按钮和他的小红点
        m_buttonList.ForEach(x =>
        {
            Transform reminder = x.transform.Find(reminderName);
            // The ContainsKey guard lets the same button appear twice in the inspector list
            // without Add throwing.
            if (reminder != null && !m_reminderDic.ContainsKey(x))
                m_reminderDic.Add(x, reminder.gameObject);
        });
        m_adjustActivity.ForEach(x =>
        {
            Transform reminder = x.transform.Find(reminderName);
            if (reminder != null && !m_adjustActivityDic.ContainsKey(x))
                m_adjustActivityDic.Add(x, reminder.gameObject);
        });
        //关闭小红点
        m_reminder.SetActive(false);
        m_adjustActivityReminders.SetActive(false);
        m_topRightButtons = gameObject.GetComponent<TopRightButtons>();
        // This handler must be removed with the same method group in OnDestroy, or the event
        // manager keeps calling into a destroyed component.
        SingleInstance.SingleInstance<UIEventManager>.Instance.AddEvent(UIEventEnum.UIMainReminderRef, RefRemainderActive);
    }

    private void OnDestroy()
    {
        m_buttonList.Clear();
        m_reminderDic.Clear();
        SingleInstance.SingleInstance<UIEventManager>.Instance.RemoveEvent(UIEventEnum.UIMainReminderRef, RefRemainderActive);
    }

    /// <summary>
    /// Polls every physics tick, so the summary dots update even when nobody raises
    /// UIMainReminderRef.
    /// </summary>
    private void FixedUpdate()
    {
        RefRemainderActive();
    }

    private void RefRemainderActive()
    {
        int count = 0;
        //先计算所有按钮里面的小红点是否有激活的，有的话记录一次
        foreach (var kv in m_reminderDic)
        {
            // activeSelf ignores parents, so a dot counts only when both it and its own button are
            // switched on locally.
            if (kv.Key.activeSelf && kv.Value.activeSelf)
                ++count;
        }
        // The lookup is retried here because Awake may not have found the component. While it is
        // still missing, m_reminder keeps its last state.
        if (m_topRightButtons == null)
        {
            m_topRightButtons = gameObject.GetComponent<TopRightButtons>();
        }
        if (m_topRightButtons != null)
        {
            // For example, two lit dots with CanShowArrowReminder false still hide m_reminder.
            m_reminder.SetActive(count > 0 && m_topRightButtons.CanShowArrowReminder);//有激活的就打开，否则关闭
        }
        int adjustCount = 0;
        foreach (var kv in m_adjustActivityDic)
        {
            if (kv.Key.activeSelf && kv.Value.activeSelf)
                ++adjustCount;
        }
        // SetActive is called only when the wanted state differs from the current one, so the
        // object is not toggled on every tick.
        if (m_adjustActivityReminders.activeSelf != adjustCount > 0)
        {
            m_adjustActivityReminders.SetActive(adjustCount > 0);
        }
    }
}
