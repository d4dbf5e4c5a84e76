/*
 * A left-anchored panel named UIFairyland that loads its resources in Start, then raises
 * CopyMap_RefreshTime and joins the UI root. It raises that event again on each Show.
 */
using UnityEngine;
using SingleInstance;

public class UIcopyFairyland : UIPanelBase<UIPanelControl, UIDataInfoBase> {

    const string Name = "UIFairyland";

    void Start() {
        name = Name;
        InitResource(Name, MeshInitOver);
    }
    public override void Show() {
        // Each entry shows the panel again: its view takes that entry's time.
        UIEventManager.instance.OnEvent(UIEventEnum.CopyMap_RefreshTime);
        base.Show();
    }

    public override void Hide() {
        base.Hide();
    }
    public override bool IsShield() {
        return false;
    }
    //加载模型完成
    void MeshInitOver(bool b) {
        UIEventManager.instance.OnEvent(UIEventEnum.CopyMap_RefreshTime);
        // The panel is attached only after the resource load calls back.
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.Left);
    }
}
