using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Content of an activity window (UIDailyActivity's or UIRewardActivity's view): a list with a
/// button for each shown activity of the window's tab and the panels; the activity chosen
/// (ActivityManager.type, else the tab's first) is shown on the panel made for its kind, which
/// then follows the activity's open, close and prize events.
/// </summary>
public class ActivityPanelGroup : MonoBehaviour
{
    /// <summary>
    /// True in the daily window, whose tab is always the daily one.
    /// </summary>
    [SerializeField]
    private bool m_daily;
    [SerializeField]
    private List<ActivityPanelBase> m_panels;
    [SerializeField]
    private UIGrid m_list;
    /// <summary>
    /// Template of a list button (a UILabel on it or below shows the activity's name).
    /// </summary>
    [SerializeField]
    private GameObject m_item;

    private List<GameObject> m_items = new List<GameObject>();
    private ActivityPanelBase m_current;

    private void Awake()
    {
        UIEventManager.instance.AddEvent(m_daily ? UIEventEnum.ActivityDailyShow : UIEventEnum.ActivityRewardShow, Show);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.ActivityRewardOpen, Open);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.ActivityDailyOpen, Open);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.ActivityRewardClose, Close);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.ActivityDailyClose, Close);
        UIEventManager.instance.AddEvent<int>(UIEventEnum.ActivityRewardStateChange, StateChange);
        UIEventManager.instance.AddEvent<int, int>(UIEventEnum.ActivityRewardReceiveSuccess, ReceiveSuccess);
        UIEventManager.instance.AddEvent<int, int>(UIEventEnum.ActivityRewardReceiveFail, ReceiveFail);
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(m_daily ? UIEventEnum.ActivityDailyShow : UIEventEnum.ActivityRewardShow, Show);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.ActivityRewardOpen, Open);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.ActivityDailyOpen, Open);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.ActivityRewardClose, Close);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.ActivityDailyClose, Close);
        UIEventManager.instance.RemoveEvent<int>(UIEventEnum.ActivityRewardStateChange, StateChange);
        UIEventManager.instance.RemoveEvent<int, int>(UIEventEnum.ActivityRewardReceiveSuccess, ReceiveSuccess);
        UIEventManager.instance.RemoveEvent<int, int>(UIEventEnum.ActivityRewardReceiveFail, ReceiveFail);
    }

    private ActivityTab_Type tabType
    {
        get { return m_daily ? ActivityTab_Type.DailyActivity : ActivityManager.instance.tabType; }
    }

    private void Show()
    {
        List<ActivityDataBase> activitys = ActivityManager.instance.GetTabActivity(tabType);
        for (int i = 0; i < activitys.Count; i++)
        {
            if (i == m_items.Count)
            {
                GameObject item = Instantiate(m_item) as GameObject;
                item.name = m_item.name + i;
                item.transform.parent = m_list.transform;
                item.transform.localScale = Vector3.one;
                m_items.Add(item);
            }
            ActivityDataBase data = activitys[i];
            m_items[i].SetActive(true);
            m_items[i].GetComponentInChildren<UILabel>().text = data.name;
            UIEventListener.Get(m_items[i]).onClick = go => Select(data);
        }
        for (int i = activitys.Count; i < m_items.Count; i++)
        {
            m_items[i].SetActive(false);
        }
        m_list.repositionNow = true;
        ActivityDataBase selected = activitys.Find(a => a.type == ActivityManager.instance.type);
        Select(selected != null ? selected : activitys.Count > 0 ? activitys[0] : null);
    }

    /// <summary>
    /// Shows the activity on its panel; the other panels hide (all of them without an activity or
    /// a panel of its kind).
    /// </summary>
    private void Select(ActivityDataBase data)
    {
        m_current = null;
        foreach (ActivityPanelBase panel in m_panels)
        {
            bool show = m_current == null && data != null && panel.panelType == data.panelType;
            panel.gameObject.SetActive(show);
            if (show)
            {
                m_current = panel;
                ActivityManager.instance.type = data.type;
                panel.Init(data);
            }
        }
    }

    /// <summary>
    /// The window's close button.
    /// </summary>
    public void CloseWindow()
    {
        if (m_daily)
        {
            UIManager.instance.CloseUI<UIDailyActivity>(PanelShowStyle.CenterScaleBigNomal);
        }
        else
        {
            UIManager.instance.CloseUI<UIRewardActivity>(PanelShowStyle.CenterScaleBigNomal);
        }
    }

    private bool IsCurrent(int activityId)
    {
        return m_current != null && m_current.activityId == activityId;
    }

    private void Open(int activityId)
    {
        if (IsCurrent(activityId))
        {
            m_current.Open();
        }
    }

    private void Close(int activityId)
    {
        if (IsCurrent(activityId))
        {
            m_current.Close();
        }
    }

    private void StateChange(int activityId)
    {
        if (IsCurrent(activityId))
        {
            m_current.StateChange();
        }
    }

    private void ReceiveSuccess(int activityId, int prizeIndex)
    {
        if (IsCurrent(activityId))
        {
            m_current.PrizeRefresh(prizeIndex);
        }
    }

    private void ReceiveFail(int activityId, int prizeIndex)
    {
        if (IsCurrent(activityId))
        {
            m_current.ReceivePrizeFail(prizeIndex);
        }
    }
}
