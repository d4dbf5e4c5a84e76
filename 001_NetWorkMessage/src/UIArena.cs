using UnityEngine;

/// <summary>
/// Arena panel (tasks of the arena type open it).
/// </summary>
public class UIArena : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIArena";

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
        UIManager.instance.CloseUI<UIArena>(PanelShowStyle.CenterScaleBigNomal);
    }
}
