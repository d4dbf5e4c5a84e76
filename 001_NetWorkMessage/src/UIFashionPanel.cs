/*
 * The top-level fashion window. On Start it loads the "UIFashion" resource and waits for
 * InstantiateComplete. That callback finds the instantiated "UIFashion(Clone)" child, attaches the
 * left and right panels, sets the title and wires the close button. The ShowDefault event is
 * raised after setup and on every Show. Close hands the window back to UIManager and raises
 * BottomBtns.
 */
using UnityEngine;
using SingleInstance;


public class UIFashionPanel : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIFashion";
    private FashionLeftPanel _fashionLeftPanel;
    private FashionRightPanel _fashionRightPanel;

    private GameObject _closeBtn;

    private bool isInit = false;

    void Start()
    {
        name = Name;
        // Loading completes in InstantiateComplete, so nothing below is usable until that callback
        // reports success.
        InitResource(Name, InstantiateComplete);
    }

    void InstantiateComplete(bool state)
    {
        // If loading fails, nothing is wired and isInit stays false.
        if (!state)
            return;

        // The loaded prefab sits under this object as "UIFashion(Clone)", and every lookup below
        // is relative to it.
        Transform tran = transform.FindChild("UIFashion(Clone)");
        _fashionLeftPanel = tran.transform.Find("LeftPanel").gameObject.AddComponent<FashionLeftPanel>();
        _fashionRightPanel = tran.transform.Find("RightPanel").gameObject.AddComponent<FashionRightPanel>();

        UILabel tittle = tran.transform.Find("BackGround/Title").GetComponent<UILabel>();
        tittle.text = SingleInstance<LanguageManager>.Instance.GetValueById(970013);

        _closeBtn = tran.transform.Find("CloseBtn").gameObject;
        UIEventListener.Get(_closeBtn).onClick = Close;

        isInit = true;

        // Raised once setup finishes, so the sub-panels attached above exist when listeners react.
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShowDefault);
    }

    public override bool NeedProperty()
    {
        return true;
    }

    public override void Show()
    {
        // Raises ShowDefault before base.Show, so each reopening resets through the same event as
        // first setup.
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShowDefault);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
    }

    public override bool IsShield()
    {
        return true;
    }

    void Close(GameObject sender)
    {
        SingleInstance<UIManager>.instance.CloseUI<UIFashionPanel>(PanelShowStyle.CenterScaleBigNomal);
        // After the window closes, BottomBtns is raised with true and a null callback.
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, true, null);
    }
}
