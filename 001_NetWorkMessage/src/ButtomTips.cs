/*
 * Drives the row of bottom-screen reminder markers and the buttons beside them. Awake subscribes
 * RefRemind and RemindsActive to the UI event manager, and OnDestroy removes the same pairs, so
 * the two lists must stay in step. Start docks the object to the bottom anchor and does a full
 * marker refresh. RefRemind either flips one marker or recomputes all of them from equipment,
 * wing, mail, skill and guild state, then flags both grids to re-lay out. Each button callback
 * raises the BottomBtns event with false and an action that opens the matching panel.
 */
using System;
using UnityEngine;
using SingleInstance;

public class ButtomTips : MonoBehaviour
{
    /// <summary>
    /// Marker objects indexed by slot; RefRemind reads indices 0 through 8, so the array needs at
    /// least nine entries.
    /// </summary>
    [SerializeField]
    GameObject[] m_bottomReminds;
    [SerializeField]
    UIGrid m_grid;
    [SerializeField]
    UIGrid m_go;

    void Awake()
    {
        SingleInstance<UIEventManager>.instance.AddEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, RefRemind);
        SingleInstance<UIEventManager>.instance.AddEvent<bool>(UIEventEnum.BottomRemindsActive, RemindsActive);
    }

    void Start()
    {
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(this.gameObject, UIAnchorEnum.Bottom);
        RemindGosTween();
        // Called with its defaults, this recomputes every marker and leaves slot 8 hidden, since b
        // defaults to false.
        RefRemind();

        if (SingleInstance<GuildInfo>.instance.m_haveGuild)   //是否加入了公会
        {
            // Only members whose role is 1 or 2 request the guild application list here; other
            // members and players without a guild send nothing.
            if(SingleInstance<GuildInfo>.instance.m_role == 1 || SingleInstance<GuildInfo>.instance.m_role == 2)      //是否是公会长
            {
                SingleInstance<GuildInfo>.instance.SendMsgGetApplyInfo(0);
            }
        }
    }


    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, RefRemind);
        SingleInstance<UIEventManager>.instance.RemoveEvent<bool>(UIEventEnum.BottomRemindsActive, RemindsActive);
    }

    void RemindsActive(bool bActive)
    {
        // Hiding the whole object also hides every marker and button under it, while the event
        // handlers stay subscribed until OnDestroy.
        this.gameObject.SetActive(bActive);
    }
    /// <summary>
    /// 设置底部图标的位置
    /// </summary>
    void RemindGosTween()
    {

    }


    /// <summary>
    /// A type whose integer value is zero or more sets only that slot to b and leaves the others
    /// untouched; any negative value triggers a full recompute instead. For example, a type with
    /// value 5 and true shows marker 5 alone.
    /// </summary>
    void RefRemind(BottomRemindType type = BottomRemindType.None, bool b = false)
    {
        if ((int)type > -1)
        {
            m_bottomReminds[(int)type].SetActive(b);
        }
        else
        {
            // The four equipment markers in slots 0 to 3 show only once the Strong_Fun function is
            // unlocked; before that all four are forced off.
            if (SingleInstance<UnlockFunctionManager>.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Strong_Fun))
            {
                m_bottomReminds[0].SetActive(Helpers.playerData.m_equips.HavCanIncreaseEquip);
                m_bottomReminds[3].SetActive(Helpers.playerData.m_equips.HavCanUpMedal);
                m_bottomReminds[1].SetActive(Helpers.playerData.m_equips.HavCanUpStart);
                m_bottomReminds[2].SetActive(Helpers.playerData.m_equips.HavCanUpStone);
            }
            else
            {
                m_bottomReminds[0].SetActive(false);
                m_bottomReminds[3].SetActive(false);
                m_bottomReminds[1].SetActive(false);
                m_bottomReminds[2].SetActive(false);
            }
            m_bottomReminds[4].SetActive(SingleInstance<TipsManager>.instance.HavCanUPWing);
            m_bottomReminds[5].SetActive(SingleInstance<MailManager>.instance.isExistNewMail);
            m_bottomReminds[6].SetActive(SingleInstance<TipsManager>.instance.HavCanSkillUp);
            m_bottomReminds[7].SetActive(SingleInstance<TipsManager>.instance.HavGuildRe);
            // In a full refresh slot 8 simply mirrors b, with no state lookup of its own.
            m_bottomReminds[8].SetActive(b);
        }
        // Both grids are flagged after either kind of update, so the visible markers are
        // rearranged on their next update.
        m_grid.repositionNow = true;
        m_go.repositionNow = true;
    }
    /// <summary>
    /// 装备强化
    /// </summary>
    public void EquipIntensifyCallBack()
    {
        //强化
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, ()=>
        {
            // The forge panel opens with argument 1 here; the other forge callbacks differ only in
            // this argument (4, 5 and 7).
            SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(1);
        });
    }
    /// <summary>
    /// 宝石升级
    /// </summary>
    public void GemUPCallBack()
    {
        //宝石升级
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
        {
            SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(4);
        });
    }
    /// <summary>
    /// 勋章祝福
    /// </summary>
    public void MedalCallBack()
    {
        //勋章祝福
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
        {
            SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(5);
        });
    }
    /// <summary>
    /// 装备升星
    /// </summary>
    public void EquipStartCallBack()
    {
        //装备升星
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
        {
            SingleInstance<UIManager>.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal).ShowThisPanel(7);
        });
    }
    /// <summary>
    /// 神翼
    /// </summary>
    public void WingCallBack()
    {
        //神翼
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
        {
            SingleInstance<UIManager>.instance.OpenUI<UIWing>(PanelShowStyle.CenterScaleBigNomal);
        });
    }
    /// <summary>
    /// 打开邮箱 
    /// </summary>
    public void MailCallBack ()
    {
        //邮箱
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
            {
                SingleInstance<UIManager>.instance.OpenUI<UISocial>(PanelShowStyle.CenterScaleBigNomal);
            });
    }
    /// <summary>
    /// 技能升级
    /// </summary>
    public void SkillCallBack ()
    {
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
        {
            // The static row index is copied before OpenUI, then the panel is switched to active
            // skills and the server is sent the open-skill message.
            UISkill.m_rowIndex = SingleInstance<TipsManager>.instance.m_rowIndex;
            SingleInstance<UIManager>.instance.OpenUI<UISkill>(PanelShowStyle.CenterScaleBigNomal).SetType(SkillType.Actively);
            ProtoNetWorkMessage.c2gs_open_skill msg = new ProtoNetWorkMessage.c2gs_open_skill();
            SingleInstance<MapServer>.instance.Send(msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_open_skill);
        });
    }
    
    //公会
    public void GuildCallBack()
    {
        //公会
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
        {
            SingleInstance<UIManager>.instance.OpenUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal);
        });
    }
    //组队
    public void TeamCallBack()
    {
        SingleInstance<UIEventManager>.instance.OnEvent<bool, System.Action>(UIEventEnum.BottomBtns, false, () =>
        {
            // Opens the team panel directly on its team-request tab.
            SingleInstance<UIManager>.instance.OpenUI<UITeam>(PanelShowStyle.CenterScaleBigNomal).OpenPanel(TabType.TeamRequest);
        });
    }
}
