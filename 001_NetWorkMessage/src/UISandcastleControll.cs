/*
 * Loads the UISandcastle resource at Start. On success it requests city-war data from the server
 * and connects the Guild_ShabakeOpen event to the loaded UISandcastle's OnShow. Each later Show
 * requests the data again.
 */
using System;
using UnityEngine;

public class UISandcastleControll : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    //UI_Name
    const string Name = "UISandcastle";
    UISandcastle m_sandcastle;
    void Start()
    {
        name = Name;
        InitResource(Name, InitResourceOver);
    }

    /// <summary>
    /// 第一次会走资源的回调方法
    /// </summary>
    public override void Show()
    {
        if (bo)
        {
            SendOpenMsg();            
        }
        base.Show();
    }

    public override void Hide()
    {
        base.Hide();
    }

    /// <summary>
    /// bo becomes true only after a successful load, so a Show before loading skips the request,
    /// which InitResourceOver then sends itself.
    /// </summary>
    bool bo = false;
    /// <summary>
    /// 资源加载回调
    /// </summary>
    private void InitResourceOver(bool b)
    {
        if (b)
        {
            SendOpenMsg();
            bo = true;
            try
            {
                m_sandcastle = GetComponentInChildren<UISandcastle>();
                UIEventManager.instance.AddEvent(UIEventEnum.Guild_ShabakeOpen, m_sandcastle.OnShow);
            }
            catch(Exception ec)
            {

            }
        }
    }

    /// <summary>
    /// 发送请求
    /// </summary>
    private void SendOpenMsg()
    {
        //打开界面向服务器获取刷新城战报名数据
        GuildInfo.instance.SendOpenShabakeMsg();
    }
    /// <summary>
    /// 是否屏蔽下方界面
    /// </summary>
    /// <returns></returns>
    public override bool IsShield()
    {
        return true;
    }


    public override bool NeedProperty()
    {
        return true;
    }
}
