using UnityEngine;

/// <summary>
/// A panel whose view (named after the panel's type) has only its close button to answer: the
/// view loads on start and the button closes the panel with the scale animation.
/// </summary>
public class UICloseOnlyPanel<T> : UIPanelBase<UIPanelControl, UIDataInfoBase> where T : UICloseOnlyPanel<T>
{
    void Start()
    {
        name = typeof(T).Name;
        InitResource(name, InitMeshOver);
    }

    private void InitMeshOver(bool b)
    {
        if (b)
            UIEventListener.Get(transform.FindChild(name + "(Clone)/Close").gameObject).onClick = CloseBtnCallBack;
    }

    public void CloseBtnCallBack(GameObject sender)
    {
        UIManager.instance.CloseUI<T>(PanelShowStyle.CenterScaleBigNomal);
    }
}
