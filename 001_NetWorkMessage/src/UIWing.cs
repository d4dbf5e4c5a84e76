using UnityEngine;

/// <summary>
/// Wing panel.
/// </summary>
public class UIWing : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIWing";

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
        UIManager.instance.CloseUI<UIWing>(PanelShowStyle.CenterScaleBigNomal);
    }
}
