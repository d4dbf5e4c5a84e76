/*
 * Registration panel shell. Both the resource-load callback and every Show raise Register_UIOpen,
 * which UIRegisterControl.Clear listens for. So the inputs and check marks are reset after loading
 * and again each time the panel is shown.
 */
using UnityEngine;
using UnityCommon;
using ProtoNetWorkMessage;
using System.Security.Cryptography;

/// <summary>
/// 窗口： 注册.
/// </summary>
public class UIRegister : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIRegister";

    void Start()
    {
        this.name = Name;
        InitResource(Name, MeshInitOver);
    }

    public override bool IsShield()
    {
        return true;
    }

    /// <summary>
    /// 打开.
    /// </summary>
    public override void Show()
    {
        base.Show();
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Register_UIOpen);
    }

    public override void Hide()
    {
        base.Hide();
    }

    /// <summary>
    /// 加载.
    /// </summary>
    private void MeshInitOver(bool b)
    {
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Register_UIOpen);
    }
}
