/*
 * Start loads the UIGuide panel resource. A successful load and every Show both raise
 * TriggerNextGuide, so listeners hear it whether the panel is shown before or after loading
 * finishes.
 */
using UnityCommon.SingleInstance;
using UnityEngine;

public class UIGuide : UIPanelBase<UIPanelControl, UIDataInfoBase> 
{
    const string Name = "UIGuide";
    void Start()
    {
        name = Name;
        InitResource(Name, InitResourceOver);
    }

    public override void Show()
    {
        base.Show();
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TriggerNextGuide);
    }
    public override void Hide()
    {
        base.Hide();
    }

    void InitResourceOver(bool b)
    {
        if (b == true)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TriggerNextGuide);
        }
    }
}
