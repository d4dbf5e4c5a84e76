/*
 * Panel that hosts the common hint dialog and the entry points for setting it up. Each public
 * SetHint overload fills its missing arguments with empty labels, null callbacks and an unchecked
 * toggle. It then forwards to one of two private SetHint methods. These copy everything into
 * CommonHint's static fields and raise BLL_UI_HintRefresh. The event is raised again when the
 * panel's resource finishes loading, so settings stored before the dialog is built are still
 * applied.
 */
using System;
using UnityEngine;
using SingleInstance;


/************************************************************
*	Description:	通用提示窗口类
************************************************************/
public class UICommonHint : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    #region 面板名称
    /// <summary>
    /// Used both as the GameObject name and as the name of the resource to load.
    /// </summary>
    private const string Name = "UICommonHint";
    #endregion

    // Use this for initialization
    void Start()
    {
        name = Name;

        InitResource(Name,InitMeshFinish);
    }

    /// <summary>
    /// Res资源载入回调
    /// </summary>
    private void InitMeshFinish(bool state)
    {
        // The refresh is raised only after a successful load.
        if (state)
        {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_HintRefresh);
        }
    }

    /// <summary>
    /// 设置提示窗口
    /// </summary>
    /// <param name="type">提示类型</param>
    /// <param name="text">提示语</param>
    /// <param name="centerLabel">中间按钮名称</param>
    /// <param name="center">中间按钮事件</param>
    public void SetHint(HintType type, string text, string centerLabel, Action center)
    {
        // Center-button form. The left and right labels are empty and their callbacks null, so
        // side callbacks from an earlier hint are cleared.
        SetHint(type, string.Empty, null, centerLabel, center, string.Empty, null, false, string.Empty, null,text);
    }

    /// <summary>
    /// 设置提示窗口
    /// </summary>
    /// <param name="type">提示类型</param>
    /// <param name="text">提示语</param>
    /// <param name="centerLabel">中间按钮名称</param>
    /// <param name="center">中间按钮事件</param>
    /// <param name="state">开关事件执行的默认状态</param>
    /// <param name="toggleLabel">开关说明</param>
    /// <param name="toggle">开关事件</param>
    public void SetHint(HintType type, string text, string centerLabel, Action center, bool state, string toggleLabel, Action<bool> toggle)
    {
        // Same as the center-button form, plus the remember toggle with its label and starting
        // state.
        SetHint(type, string.Empty, null, centerLabel, center, string.Empty, null, state, toggleLabel, toggle, text);
    }

    /// <summary>
    /// 设置提示窗口
    /// </summary>
    /// <param name="type">提示类型</param>
    /// <param name="text">提示语</param>
    /// <param name="leftLabel">左按钮名称</param>
    /// <param name="left">左按钮事件</param>
    /// <param name="rightLabel">右按钮名称</param>
    /// <param name="right">右按钮事件</param>
    public void SetHint(HintType type, string text, string leftLabel, Action left, string rightLabel, Action right)
    {
        // Two-button form: the center label is empty and the center callback is null.
        SetHint(type, leftLabel, left, string.Empty, null, rightLabel, right, false, string.Empty, null,text);
    }

    /// <summary>
    /// 设置提示窗口
    /// </summary>
    /// <param name="type">提示类型</param>
    /// <param name="text">提示语</param>
    /// <param name="leftLabel">左按钮名称</param>
    /// <param name="left">左按钮事件</param>
    /// <param name="rightLabel">右按钮名称</param>
    /// <param name="right">右按钮事件</param>
    /// <param name="state">开关事件执行的默认状态</param>
    /// <param name="toggleLabel">开关说明</param>
    /// <param name="toggle">开关事件</param>
    public void SetHint(HintType type, string text, string leftLabel, Action left, string rightLabel, Action right, bool state, string toggleLabel, Action<bool> toggle)
    {
        // Two-button form with the remember toggle.
        SetHint(type, leftLabel, left, string.Empty, null, rightLabel, right, state, toggleLabel, toggle, text);
    }

    /// <summary>
    /// 设置提示窗口
    /// </summary>
    /// <param name="type">提示类型</param>
    /// <param name="text">提示语</param>
    /// <param name="leftLabel">左按钮名称</param>
    /// <param name="left">左按钮事件</param>
    /// <param name="centerLabel">中间按钮名称</param>
    /// <param name="center">中间按钮事件</param>
    /// <param name="rightLabel">右按钮名称</param>
    /// <param name="right">右按钮事件</param>
    public void SetHint(HintType type, string text, string leftLabel, Action left, string centerLabel, Action center, string rightLabel, Action right)
    {
        // Three-button form without a toggle. The sprite colors and buff fields keep whatever an
        // earlier call set.
        SetHint(type, leftLabel, left, centerLabel, center, rightLabel, right, false, string.Empty, null,text);
    }
   
    /// <summary>
    /// Overloads that take UICommonHintSprite values go to the sixteen-argument SetHint, which also
    /// writes the per-button sprites and the buff fields. This one passes empty buff strings, so
    /// the icon stays hidden.
    /// </summary>
    public void SetHint(HintType type, string text, string leftLabel, Action left,UICommonHintSprite leftSpriteName, string centerLabel, Action center, UICommonHintSprite centerSpriteName, string rightLabel, Action right, UICommonHintSprite rightSpriteName, bool state, string toggleLabel, Action<bool> toggle)
    { 
        SetHint(type, leftLabel, left, leftSpriteName,centerLabel, center, centerSpriteName,rightLabel, right, rightSpriteName,state, toggleLabel, toggle, text, string.Empty, string.Empty);
    }

    /// <summary>
    /// Same as the overload above, without a toggle.
    /// </summary>
    public void SetHint(HintType type, string text, string leftLabel, Action left, UICommonHintSprite leftSpriteName, string centerLabel, Action center, UICommonHintSprite centerSpriteName, string rightLabel, Action right, UICommonHintSprite rightSpriteName)
    {
        SetHint(type, leftLabel, left, leftSpriteName, centerLabel, center, centerSpriteName, rightLabel, right, rightSpriteName, false, string.Empty, null, text, string.Empty, string.Empty);
    }

    /// <summary>
    /// Sprite form with a buff icon and its info text. An empty buffInfo leaves the icon
    /// unpressable.
    /// </summary>
    public void SetHint(HintType type, string text, string leftLabel, Action left, UICommonHintSprite leftSpriteName, string centerLabel, Action center, UICommonHintSprite centerSpriteName, string rightLabel, Action right, UICommonHintSprite rightSpriteName, string buffIcon,string buffInfo)
    {
        SetHint(type, leftLabel, left, leftSpriteName, centerLabel, center, centerSpriteName, rightLabel, right, rightSpriteName, false, string.Empty, null, text, buffIcon, buffInfo);
    }



    /// <summary>
    /// 设置提示窗口
    /// </summary>
    /// <param name="type">提示类型</param>
    /// <param name="text">提示语</param>
    /// <param name="leftLabel">左边按钮名称</param>
    /// <param name="left">左边按钮事件</param>
    /// <param name="centerLabel">中间按钮名称</param>
    /// <param name="center">中间按钮事件</param>
    /// <param name="rightLabel">右按钮名称</param>
    /// <param name="right">右按钮事件</param>
    /// <param name="state">开关事件执行的默认状态</param>
    /// <param name="toggleLabel">开关说明</param>
    /// <param name="toggle">开关事件</param>
    private void SetHint(HintType type, string leftLabel, Action left, string centerLabel, Action center, string rightLabel, Action right, bool state, string toggleLabel, Action<bool> toggle,string text)
    {
        // Unlike the sixteen-argument form, this does not write s_buffIcon, s_buffInfo or the
        // sprite colors, so they keep their previous values. Here text comes last, not second as
        // in the public overloads.
        CommonHint.g_type = type;

        CommonHint.g_leftLabel = leftLabel;
        CommonHint.g_leftEvent = left;

        CommonHint.g_centerLabel = centerLabel;
        CommonHint.g_centerEvent = center;

        CommonHint.g_rightLabel = rightLabel;
        CommonHint.g_rightEvent = right;

        CommonHint.g_toggle = state;
        CommonHint.g_toggleLabel = toggleLabel;
        CommonHint.g_toggleEvent = toggle;

        CommonHint.g_text = text;

        // InitMeshFinish raises the same event after loading, so the values written here still
        // apply when this call comes before the dialog is ready.
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_HintRefresh);
    }

    private void SetHint(HintType type, string leftLabel, Action left, UICommonHintSprite leftSpriteName, string centerLabel, Action center, UICommonHintSprite centerSpriteName, string rightLabel, Action right, UICommonHintSprite rightSpriteName, bool state, string toggleLabel, Action<bool> toggle, string text,string buffIcon,string buffInfo)
    {
        CommonHint.g_type = type;

        CommonHint.g_leftLabel = leftLabel;
        CommonHint.g_leftEvent = left;

        CommonHint.g_centerLabel = centerLabel;
        CommonHint.g_centerEvent = center;

        CommonHint.g_rightLabel = rightLabel;
        CommonHint.g_rightEvent = right;

        CommonHint.g_toggle = state;
        CommonHint.g_toggleLabel = toggleLabel;
        CommonHint.g_toggleEvent = toggle;

        CommonHint.g_text = text;

        // An empty buffIcon keeps the icon hidden even when g_type has the BuffInfo bit.
        CommonHint.s_buffIcon = buffIcon;
        CommonHint.s_buffInfo = buffInfo;

        CommonHint.g_centerSpriteColor = centerSpriteName;
        CommonHint.g_rightSpriteColor = rightSpriteName;
        CommonHint.g_leftSpriteColor = leftSpriteName;

        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_HintRefresh);
    }
}
