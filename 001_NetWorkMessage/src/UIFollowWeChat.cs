using UnityEngine;

/// <summary>
/// Panel of the WeChat follow reward.
/// </summary>
public class UIFollowWeChat : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIFollowWeChat";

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
        UIManager.instance.CloseUI<UIFollowWeChat>(PanelShowStyle.CenterScaleBigNomal);
    }
}
