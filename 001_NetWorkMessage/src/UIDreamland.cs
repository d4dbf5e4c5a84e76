/*
 * Loads and shows the dreamland panel and passes it a tab and a map id through two static fields,
 * which DreamlandPanel reads and then resets. Showing the panel, finishing the load and receiving
 * a command each raise DreamlandShow.
 */
using System;
using UnityEngine;

public class UIDreamland : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UIDreamland";

    //页签：1、2，由外部传进来的tab值
    public static int tab;

    //地图编号，由传参保存
    public static int dreamlandId;

    private void Start()
    {
        name = Name;
        InitResource(Name, InstantiateComplete);
    }

    public override void Show()
    {
        gameObject.SetActive(true);
        UIEventManager.instance.OnEvent(UIEventEnum.DreamlandShow);
    }

    private void InstantiateComplete(bool state)
    {
        if (state)
        {
            UIEventManager.instance.OnEvent(UIEventEnum.DreamlandShow);
        }
    }
    public override bool IsShield()
    {
        return true;
    }

    public override bool NeedProperty()
    {
        return true;
    }


    /// <summary>
    /// 设置命令
    /// </summary>
    /// <param name="command"></param>
    public override void SetCommand(string command)
    {
        base.SetCommand(command);

        //1.判空
        if (string.IsNullOrEmpty(command))
        {
            return;
        }

        string[] cmd = null;

        cmd = command.Split(',');

        //只传了地图编号时，tab默认为0
        if (cmd.Length == 1)
        {
            // When only a map id is given, "1005" becomes tab "0" and id "1005", and tab 0 opens
            // the first tab. "2,1005" gives tab 2 and id 1005.
            cmd = new string[] { "0", command };
        }
        // A failed TryParse writes 0 to its field. If the tab fails to parse, the id is not parsed
        // and no show event fires.
        if (int.TryParse(cmd[0], out tab) && int.TryParse(cmd[1], out dreamlandId))
        {
            //根据传参打开一个副本
            UIEventManager.instance.OnEvent(UIEventEnum.DreamlandShow);
        }
    }
}
