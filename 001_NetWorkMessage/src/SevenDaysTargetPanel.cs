/*
 * Drives the seven-days window. OnShow runs the manager's CheckAll so the unlocks are current,
 * binds each day button to day index + 1, then selects the first day. Selecting a day presses that
 * button, fills the tabs with type 0 followed by the day's dictionary keys, and then selects the
 * first tab. Day and tab clicks arrive as UI events, which are registered in Awake and removed in
 * OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Content of the seven-days window: a button a day and the chosen day's tabs (the shop, type 0,
/// then the day's target types); the chosen day and tab show pressed.
/// </summary>
public class SevenDaysTargetPanel : MonoBehaviour
{
    [SerializeField]
    private List<SevenDaysButton> m_days;
    [SerializeField]
    private List<SevenDaysTabButton> m_tabs;
    [SerializeField]
    private UIGrid m_tabGrid;

    private void Awake()
    {
        UIEventManager.instance.AddEvent<SevenDaysButton>(UIEventEnum.SevenDaysButtonOnClik, SelectDay);
        UIEventManager.instance.AddEvent<SevenDaysTabButton>(UIEventEnum.SevenDaysTabButtonOnClik, SelectTab);
    }

    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<SevenDaysButton>(UIEventEnum.SevenDaysButtonOnClik, SelectDay);
        UIEventManager.instance.RemoveEvent<SevenDaysTabButton>(UIEventEnum.SevenDaysTabButtonOnClik, SelectTab);
    }

    public void OnShow()
    {
        gameObject.SetActive(true);
        SevenDaysTargetDataManager.instance.CheckAll();
        for (int i = 0; i < m_days.Count; i++)
        {
            SevenDaysTargetData day;
            // Button i shows day i + 1, and any button past the manager's days is UnInit.
            if (SevenDaysTargetDataManager.instance.data.TryGetValue(i + 1, out day))
            {
                m_days[i].Init(day);
            }
            else
            {
                m_days[i].UnInit();
            }
        }
        if (m_days.Count > 0)
        {
            SelectDay(m_days[0]);
        }
    }

    public void OnHide()
    {
        gameObject.SetActive(false);
    }

    private void SelectDay(SevenDaysButton button)
    {
        foreach (SevenDaysButton day in m_days)
        {
            if (day == button)
            {
                // The chosen button is set to Disabled, which is its pressed look, and every other
                // button goes back to Normal.
                day.Disabled();
            }
            else
            {
                day.Normal();
            }
        }
        // Tab 0 is the shop and the target types follow in the dictionary's key order, so with
        // keys 2 and 5 the tabs are 0, 2, 5 and the remaining tabs are UnInit.
        List<int> types = new List<int> { 0 };
        types.AddRange(button.data.dic.Keys);
        for (int i = 0; i < m_tabs.Count; i++)
        {
            if (i < types.Count)
            {
                m_tabs[i].Init(button.data, types[i]);
            }
            else
            {
                m_tabs[i].UnInit();
            }
        }
        // Init and UnInit have just changed the tabs, so the grid is told to lay them out again.
        m_tabGrid.repositionNow = true;
        if (m_tabs.Count > 0)
        {
            SelectTab(m_tabs[0]);
        }
    }

    private void SelectTab(SevenDaysTabButton button)
    {
        foreach (SevenDaysTabButton tab in m_tabs)
        {
            if (tab == button)
            {
                tab.Disabled();
            }
            else
            {
                tab.Normal();
            }
        }
    }
}
