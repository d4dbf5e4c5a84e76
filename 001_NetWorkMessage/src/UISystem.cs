/*
 * Settings window panel that loads its resource. It then drives its child widgets through
 * UISystemSettingBroadcastEvent broadcasts for show, hide and tab selection.
 */
using UnityEngine;

public class UISystem : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UISystem";
    private bool m_init = false;

    private SettingBtnType m_showType;

    void Start()
    {
        this.name = Name;
        InitResource(Name, Init);
    }

    /// <summary>
    /// Runs after InitResource. Only when b is true does it wire the Close button under the cloned
    /// resource and replay the tab stored by ShowType.
    /// </summary>
    private void Init(bool b)
    {
        if (b)
        {
            m_init = true;
            UIEventListener.Get(transform.FindChild(Name + "(Clone)/Close").gameObject).onClick = go => SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UISystem>(PanelShowStyle.CenterScaleBigNomal);
            SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.OnEvent(SettingBroadcast.Show);
            SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.OnEvent<SettingBtnType>(SettingBroadcast.TopBtn_Ref,m_showType);
        }
    }

    public void ShowType(SettingBtnType type)
    {
        m_showType = type;
        // Before Init has run, the tab is only stored, and Init broadcasts it once the resource is
        // ready. ShowType may therefore be called before or after loading.
        if (m_init)
        {
            SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.OnEvent<SettingBtnType>(SettingBroadcast.TopBtn_Ref, type);
        }
    }
 
    public override void Show()
    {
        base.Show();
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.OnEvent(SettingBroadcast.Show);
    }

    public override void Hide()
    {
        base.Hide();
        SingleInstance.SingleInstance<UISystemSettingBroadcastEvent>.instance.OnEvent(SettingBroadcast.Hide);
    }


    public override bool IsShield()
    {
        return true;
    }

    public override bool NeedProperty()
    {
        return true;
    }

}
