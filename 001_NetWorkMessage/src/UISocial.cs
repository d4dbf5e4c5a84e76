using UnityEngine;

/// <summary>
/// Social panel (friends, mail).
/// </summary>
public class UISocial : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UISocial";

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
        UIManager.instance.CloseUI<UISocial>(PanelShowStyle.CenterScaleBigNomal);
    }

    // Opened from the folded bottom bar, it covers the main screen until closed, which brings the
    // bar's button back.
    public override bool IsShield()
    {
        return true;
    }
}
