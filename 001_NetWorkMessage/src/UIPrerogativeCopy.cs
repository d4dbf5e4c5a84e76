using UnityEngine;

/// <summary>
/// Panel of the privilege copies.
/// </summary>
public class UIPrerogativeCopy : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIPrerogativeCopy";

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
        UIManager.instance.CloseUI<UIPrerogativeCopy>(PanelShowStyle.CenterScaleBigNomal);
    }
}
