using UnityEngine;

/// <summary>
/// Ranking list panel (opened by the ranking NPC).
/// </summary>
public class UIRankingList : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIRankingList";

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
        UIManager.instance.CloseUI<UIRankingList>(PanelShowStyle.CenterScaleBigNomal);
    }
}
