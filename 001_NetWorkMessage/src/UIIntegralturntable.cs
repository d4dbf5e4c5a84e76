using UnityEngine;

/// <summary>
/// Panel of the score turntable.
/// </summary>
public class UIIntegralturntable : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIIntegralturntable";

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
        UIManager.instance.CloseUI<UIIntegralturntable>(PanelShowStyle.CenterScaleBigNomal);
    }
}
