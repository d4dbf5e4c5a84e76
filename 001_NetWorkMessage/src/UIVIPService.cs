using UnityEngine;

/// <summary>
/// Panel of the VIP service contact.
/// </summary>
public class UIVIPService : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIVIPService";

    void Start()
    {
        name = Name;
        InitResource(Name, InitMeshOver);
    }

    private void InitMeshOver(bool b)
    {
        if (b)
            UIEventListener.Get(transform.FindChild(Name + "(Clone)/Close").gameObject).onClick = CloseBtnCallBack;
    }

    public void CloseBtnCallBack(GameObject sender)
    {
        UIManager.instance.CloseUI<UIVIPService>(PanelShowStyle.CenterScaleBigNomal);
    }
}
