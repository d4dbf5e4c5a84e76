/*
 * Panel for resource retrieval. On Start it loads its resources, and MeshInitOver records whether
 * that succeeded. While the panel is shown it sets the global isResFindBack flag on
 * UIRootInstrance, and Hide clears it.
 */
using UnityEngine;

public class UIResFindBack : UIPanelBase<UIPanelControl,UIDataInfoBase>
{

    private bool m_initOver;

    private void Start()
    {
        this.name = UIResFindBack.Name;
        this.InitResource(UIResFindBack.Name, new System.Action<bool>(this.MeshInitOver));
    }

    public override bool NeedProperty()
    {
        return true;
    }

    public override bool IsShield()
    {
        return true;
    }

    private void MeshInitOver(bool b)
    {
        this.m_initOver = b;
    }
    public override void Show()
    {
        SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.isResFindBack = true;
        // RefResPanel is raised only once loading has reported success; a Show before that point
        // skips the refresh.
        if (this.m_initOver)
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.RefResPanel);
        }
        base.Show();
    }

    public override void Hide()
    {
        SingleInstance.MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.isResFindBack = false;
        base.Hide();
    }

    private const string Name = "UIResFindBack";

}
