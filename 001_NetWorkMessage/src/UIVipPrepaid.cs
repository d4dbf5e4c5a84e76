using UnityEngine;

/// <summary>
/// VIP and recharge panel. ShowVIPPanel picks the page (privileges or recharge); the page content
/// listens to VIPBroadcast.ShowPanel, which is raised once the view is loaded.
/// </summary>
public class UIVipPrepaid : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIVipPrepaid";

    private VIPShowType m_showType = VIPShowType.Prepaid;

    void Start()
    {
        name = Name;
        InitResource(Name, InitMeshOver);
    }

    /// <summary>
    /// A full-screen page, as the mall that sends here: the main screen's anchors hide while it is
    /// open and come back when it closes.
    /// </summary>
    public override bool IsShield()
    {
        return true;
    }

    public void ShowVIPPanel(VIPShowType type)
    {
        m_showType = type;
        if (m_setOver)
        {
            ShowPage();
        }
    }

    public void CloseBtnCallBack(GameObject sender)
    {
        UIManager.instance.CloseUI<UIVipPrepaid>(PanelShowStyle.CenterScaleBigNomal);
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
        UIVipPrepaidBroadcastEvent.instance.OnEvent<VIPShowType>(VIPBroadcast.ShowPanel, m_showType);
    }
}
