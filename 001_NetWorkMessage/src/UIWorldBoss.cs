/*
 * Panel wrapper for the world boss window. It loads its resource under its own name. When loading
 * finishes, and again on every Show, it raises Init_WorldFace and ShowBossDefault, so listeners
 * such as WorldBoss.Init rebuild the list.
 */
using UnityEngine;

public class UIWorldBoss : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIWorldBoss";

    void Start()
    {
        name = Name;
        InitResource(Name, MeshInitOver);
    }

    public override bool IsShield()
    {
        return true;
    }

    public override bool NeedProperty()
    {
        return true;
    }

    public override void Show()
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Init_WorldFace);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShowBossDefault);
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
    }

    private void MeshInitOver(bool b)
    {
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Init_WorldFace);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShowBossDefault);
    }
}
