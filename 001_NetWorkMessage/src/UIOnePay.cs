using UnityEngine;

/// <summary>
/// Panel of the one-yuan purchase offer.
/// </summary>
public class UIOnePay : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIOnePay";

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
        UIManager.instance.CloseUI<UIOnePay>(PanelShowStyle.CenterScaleBigNomal);
    }
}
