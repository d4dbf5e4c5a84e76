/*
 * Team panel that shows one page at a time, chosen by TabType. OpenPanel stores the tab and
 * applies it at once if m_setOver is true. Otherwise InitMeshOver applies the stored tab when the
 * view loads.
 */
using UnityEngine;

/// <summary>
/// Team panel. OpenPanel shows the page of the tab (a child of the view named after the TabType).
/// </summary>
public class UITeam : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UITeam";

    private TabType m_tab = TabType.MyTeam;

    void Start()
    {
        name = Name;
        InitResource(Name, InitMeshOver);
    }

    public void OpenPanel(TabType tab)
    {
        m_tab = tab;
        if (m_setOver)
        {
            ShowTab();
        }
    }

    public void CloseBtnCallBack(GameObject sender)
    {
        UIManager.instance.CloseUI<UITeam>(PanelShowStyle.CenterScaleBigNomal);
    }

    private void InitMeshOver(bool b)
    {
        if (b)
        {
            UIEventListener.Get(transform.FindChild(Name + "(Clone)/Close").gameObject).onClick = CloseBtnCallBack;
            ShowTab();
        }
    }

    private void ShowTab()
    {
        Transform view = transform.FindChild(Name + "(Clone)");
        // Each TabType value is matched to a child of the view with the same name; values without
        // such a child are skipped.
        foreach (TabType tab in System.Enum.GetValues(typeof(TabType)))
        {
            Transform page = view.FindChild(tab.ToString());
            // Only the stored tab's page is turned on; every other found page is turned off.
            if (page != null)
                page.gameObject.SetActive(tab == m_tab);
        }
    }
}
