/*
 * Loads the "UIForge" prefab and forwards tab requests to the ForgeCurrent found inside it. Until
 * loading succeeds, the requested index is stored in This, and InitOverAction applies it. Show
 * reopens tab 1 once the forge is loaded. SetCommand parses its string into a tab index and
 * defaults to 1.
 */
using UnityEngine;

public class UIForge : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    /// <summary>
    /// 设置预制名字（必填，否则获取预制失败）
    /// </summary>
    const string Name = "UIForge";

    ForgeCurrent forge;

    /// <summary>
    /// Holds the pending tab index, 1 to 7 as in OpenThisPanel, used only while forge is still
    /// null.
    /// </summary>
    int This = 1;
    // Use this for initialization
    void Start()
    {
        this.name = Name;
        //初始化界面，这个步骤是必须的
        InitResource(Name, InitOverAction);    
    }


    public override void Show()
    {
        base.Show();
        if (forge!=null)
            forge.OpenThisPanel(1);
    }

    public override bool NeedProperty()
    {
        return true;
    }

    /// <summary>
    /// 打开指定的每个具体面板
    /// </summary>
    /// <param name="index">标识具体的面板</param>
    public void ShowThisPanel(int index)
    {
        if(forge!=null)
            forge.OpenThisPanel(index);
        else
        {
            This = index;
        }
    }

    public override bool IsShield()
    {
        return true;
    }

    public override void Hide()
    {
        base.Hide();
    }

    public override void SetCommand(string command)
    {
        int count = 1;
        // A non-numeric command falls back to tab 1; for example "3" opens inlay and "abc" opens
        // intensify.
        if (!int.TryParse(command, out count))
            count = 1;
        ShowThisPanel(count);
    }

    void InitOverAction(bool b)
    {
        if (b)
        {
            // If loading reports false, forge stays null and later requests keep overwriting This.
            forge = transform.GetComponentInChildren<ForgeCurrent>();
            forge.OpenThisPanel(This);
        }
    }
}
