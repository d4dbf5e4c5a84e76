/*
 * Title panel whose pages are the view's children named "Type" plus a number. ShowType stores the
 * number and applies it at once if m_setOver is true, or later when InitMeshOver runs.
 */
using UnityEngine;

/// <summary>
/// Title panel. ShowType shows the page of the title type (children of the view named "Type1",
/// "Type2"...).
/// </summary>
public class UITitle : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UITitle";
    private const string PagePrefix = "Type";

    private int m_type = 1;

    void Start()
    {
        name = Name;
        InitResource(Name, InitMeshOver);
    }

    public void ShowType(int type)
    {
        m_type = type;
        if (m_setOver)
        {
            ShowPage();
        }
    }

    public void CloseBtnCallBack(GameObject sender)
    {
        UIManager.instance.CloseUI<UITitle>(PanelShowStyle.Nomal);
    }

    private void InitMeshOver(bool b)
    {
        if (b)
        {
            UIEventListener.Get(transform.FindChild(Name + "(Clone)/Close").gameObject).onClick = CloseBtnCallBack;
            ShowPage();
        }
    }

    private void ShowPage()
    {
        Transform view = transform.FindChild(Name + "(Clone)");
        foreach (Transform page in view)
        {
            // Children not starting with "Type" are left untouched.
            if (page.name.StartsWith(PagePrefix))
                page.gameObject.SetActive(page.name == PagePrefix + m_type);
        }
    }
}
