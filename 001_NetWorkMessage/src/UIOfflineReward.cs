/*
 * Loads the offline reward panel resource under a fixed name and marks the panel as shielding.
 */
using UnityEngine;

public class UIOfflineReward : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIOfflineReward";

    private void Start()
    {
        // The GameObject is named with the same string passed to InitResource.
        this.name = Name;
        InitResource(Name, InstantiateComplete);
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

    public override void Hide()
    {
        base.Hide();
    }

    #region 父类 提供函数
    public override bool IsShield()
    {
        //是否全屏
        return true;
    }
    #endregion
}
