using UnityEngine;

/// <summary>
/// Panel of the seven-day high award activity.
/// </summary>
public class UIHighAwards : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIHighAwards";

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
        UIManager.instance.CloseUI<UIHighAwards>(PanelShowStyle.CenterScaleBigNomal);
    }
}
