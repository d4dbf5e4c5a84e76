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

    // Opened from the folded bottom bar, it covers the main screen until closed, which brings the
    // bar's button back.
    public override bool IsShield()
    {
        return true;
    }
}
