/*
 * Panel shell for the recharge ranking. Start names the GameObject after the class and loads its
 * resources through InitResource, whose completion callback does nothing.
 */
using UnityEngine;
using UnityCommon;
using ProtoNetWorkMessage;

/// <summary>
/// 窗口：
/// 充值排行.
/// </summary>
public class UIRechargeRanking : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    void Start()
    {
        name = this.GetType().Name;
        InitResource(name,InstantiateComplete);
    }

    private void InstantiateComplete(bool state)
    {
        if (state)
        {
        }
    }

    public override void Show()
    {
        base.Show();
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
