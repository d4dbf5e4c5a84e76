/*
 * Drives a slide-out bottom menu of feature buttons and the badge dots that flag available
 * upgrades. Buttons do not open panels themselves: they raise UIEventEnum.BottomBtns with false
 * and an action. That event reaches BottomBtnsCallBack, which plays the TweenPosition closed and,
 * when the tween finishes, closes all UI and runs the action. Update also closes the menu when a
 * touch begins outside any collider tagged BottomButton. The reminder methods recompute each badge
 * from player, guild and tip data, broadcast BottomReminds per category, and end in SetAllHite,
 * which lights a summary badge when any badge is showing.
 */
using System;
using UnityEngine;
using SingleInstance;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class BottomButton : MonoBehaviour {
    [SerializeField]
    TweenPosition m_tp;

    [SerializeField]
    UIButton m_bt;
    [SerializeField]
    GameObject m_ForgeReminder;
    [SerializeField]
    GameObject m_wingReminder;
    [SerializeField]
    GameObject m_guildReminder;
    [SerializeField]
    GameObject m_campReminder;
    [SerializeField]
    GameObject m_skillReminder;
    [SerializeField]
    GameObject Butns;

    [SerializeField]
    UISprite m_btSprite;
    [SerializeField]
    GameObject m_allHiteSprite;
    /// <summary>
    /// True when at least one of the five reminder objects is active; SetAllHite recomputes it from
    /// scratch each time.
    /// </summary>
    bool IsAllHite;
    /// <summary>
    /// Decides inside BottomBtnsCallBack whether the toggle button stays visible. That method
    /// recomputes it before reading it and resets it to true afterwards.
    /// </summary>
    bool isView = true;

    private void Awake()
    {
        UIEventManager.instance.AddEvent<bool, Action>(UIEventEnum.BottomBtns, BottomBtnsCallBack);
        // One handler serves four events, because the forge badge combines all four equipment
        // upgrade flags.
        UIEventManager.instance.AddEvent(UIEventEnum.IntensifyReminder, ForgeReminder);
        UIEventManager.instance.AddEvent(UIEventEnum.MedalReminder, ForgeReminder);
        UIEventManager.instance.AddEvent(UIEventEnum.StartUpReminder, ForgeReminder);
        UIEventManager.instance.AddEvent(UIEventEnum.StoneUpReminder, ForgeReminder);
        UIEventManager.instance.AddEvent(UIEventEnum.WingReminder, WingReminder);
        UIEventManager.instance.AddEvent(UIEventEnum.GuildReminder, GuildReminder);
        UIEventManager.instance.AddEvent(UIEventEnum.SkillReminder, SkillReminder);
        // The OpenButnsCallBack event is handled by CloseButns, which closes the menu with no
        // follow-up action.
        UIEventManager.instance.AddEvent(UIEventEnum.OpenButnsCallBack, CloseButns);
    }

    private void Start()
    {
        UIRootInstrance.instance.JoinPanel(gameObject, UIAnchorEnum.BottomCenter);
        // Badges are computed once here so they reflect current data without waiting for a
        // reminder event.
        ForgeReminder();
        WingReminder();
        SkillReminder();
        SetGuildRe();
        // This runs after SetGuildRe and overrides the guild badge it set. The badge shows only
        // when the player has no guild, guilds are unlocked, and a camp is chosen (m_campID
        // non-zero).
        if (GuildInfo.instance.m_haveGuild == false && UnlockFunctionManager.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Guild_Fun) && CampManager.instance.m_campID != 0)
        {
            m_guildReminder.SetActive(true);
        }
        else
        {
            m_guildReminder.SetActive(false);
        }
        // The camp badge shows when the camp function is unlocked but no camp is picked yet
        // (m_campID is 0).
        if (UnlockFunctionManager.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Camp_Fun) && CampManager.instance.m_campID == 0)
        {
            m_campReminder.SetActive(true);
        }
        else
        {
            m_campReminder.SetActive(false);
        }
        SetAllHite();
    }
    private void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<bool, Action>(UIEventEnum.BottomBtns, BottomBtnsCallBack);
        UIEventManager.instance.RemoveEvent(UIEventEnum.IntensifyReminder, ForgeReminder);
        UIEventManager.instance.RemoveEvent(UIEventEnum.MedalReminder, ForgeReminder);
        UIEventManager.instance.RemoveEvent(UIEventEnum.StoneUpReminder, ForgeReminder);
        UIEventManager.instance.RemoveEvent(UIEventEnum.StartUpReminder, ForgeReminder);
        UIEventManager.instance.RemoveEvent(UIEventEnum.WingReminder, WingReminder);
        UIEventManager.instance.RemoveEvent(UIEventEnum.GuildReminder, GuildReminder);
        UIEventManager.instance.RemoveEvent(UIEventEnum.SkillReminder, SkillReminder);
        UIEventManager.instance.RemoveEvent(UIEventEnum.OpenButnsCallBack, CloseButns);
    }

    void Update()
    {
        // Outside-tap detection runs only while the menu is open.
        if (Butns.activeSelf == false)
        {
            return;
        }
        Ray ray;
        // Only the first touch, in its Began phase, counts. With no touches (mouse-only input),
        // nothing here closes the menu.
        if (Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            if (touch.phase != TouchPhase.Began)
            {
                return;
            }
            ray = UICamera.mainCamera.ScreenPointToRay(Input.GetTouch(0).position);
        }
        else
        {
            return;
        }
       
        RaycastHit hit;

        // This is a 3D Physics raycast from the NGUI camera. The menu's widgets need 3D colliders
        // tagged BottomButton to keep it open; a miss or any other tag closes it.
        if (Physics.Raycast(ray, out hit, Mathf.Infinity))
        {
            if (hit.collider.CompareTag("BottomButton") == true)
            {
                return;
            }
        }

        isView = true;
        // Closing goes through the event rather than a direct call, so every BottomBtns subscriber
        // hears it.
        UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, null);
    }

    public void OnCloseCallBackHandler()
    {
        AudioPlayHelper.PlaySFX(4001);
        // The flag is cleared before the close event, which also sets it from its bool argument.
        UIRootInstrance.instance.bIsBottomFlag = false;
        isView = true;
        UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, null);
    }

    public void MainPlayerBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");

        // The action runs only after the closing tween finishes and CloseAllUI has run, so the
        // character panel opens onto cleared UI.
        UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, () =>
        {
            UIManager.instance.OpenUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);
        });

        isView = false;
    }

    public void SkillBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        // When skills are locked, the menu stays open and the unlock hint is shown instead.
        if (UnlockFunctionManager.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Skill_Fun))
        {
            UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, () =>
            {
                UIManager.instance.OpenUI<UISkill>(PanelShowStyle.CenterScaleBigNomal).SetType(SkillType.Actively);
                ProtoNetWorkMessage.c2gs_open_skill c2gs_Open_Skill = new ProtoNetWorkMessage.c2gs_open_skill();
                // The server is told the skill panel opened, right after the panel is created
                // inside the deferred action.
                MapServer.instance.Send(c2gs_Open_Skill, ProtoNetWorkMessage.GameCode.cmd_c2gs_open_skill);
            });
        }
        else
        {
            UnlockFunctionManager.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Skill_Fun);
        }
        isView = false;
    }

    public void WingBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        if (UnlockFunctionManager.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Wing_Fun) == false)
        {
            UnlockFunctionManager.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Wing_Fun);
        }
        else
        {
            UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, () =>
            {
                UIManager.instance.OpenUI<UIWing>(PanelShowStyle.CenterScaleBigNomal);
            });
        }
        isView = false;
    }

    public void GuildBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        if (UnlockFunctionManager.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Guild_Fun))
        {
            // ClearState runs immediately, before the tween; everything in the lambda waits for
            // the tween to finish.
            UIManager.instance.ClearState();
            UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, () =>
            {
                // With a guild, fresh guild info is requested before the panel opens. Without one,
                // the guild badge set in Start is cleared.
                if (GuildInfo.instance.m_haveGuild == true)
                {
                    GuildInfo.instance.SendMsgToGetGuildInfo();
                }
                else
                    m_guildReminder.SetActive(false);
                UIManager.instance.OpenUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal);
            });
        }
        else if (UnlockFunctionManager.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Guild_Fun) == false)
        {
            UnlockFunctionManager.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Guild_Fun);
        }
        isView = false;
    }

    public void CampBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, () =>
        {
            // This raises BottomBtns again with no action, from inside the finished-tween
            // callback, before the fashion panel opens.
            UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, null);
            UIManager.instance.OpenUI<UIFashionPanel>(PanelShowStyle.CenterScaleBigNomal);
        });
        isView = false;
    }

    public void OtherBtnCallBack()
    {
        // Shows a message through the NewMessage event instead of opening a panel.
        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.instance.GetLanguageString(950182));
    }

    public void OpenButnsCallBack()
    {
        isView = true;
        // Toggles the menu: it opens when Butns is hidden and closes otherwise, always with no
        // action.
        BottomBtnsCallBack(!Butns.activeSelf);
    }

    public void CloseButns()
    {
        BottomBtnsCallBack(false);
    }

    /// <summary>
    /// Passing true opens the menu and false closes it; an action, if given, runs after the close
    /// animation. SetOnFinished is registered before m_tp.Play, so the callback belongs to this
    /// run.
    /// </summary>
    void BottomBtnsCallBack(bool _is, Action action = null)
    {
        UIRootInstrance.instance.bIsBottomFlag = _is;
        UIRootInstrance.instance.ShieldUIByBottomBtns(!_is);
        UIManager.instance.GetUI<UIMain>().SetExpJoin(!_is);
        // The toggle button's sprite is "button_kzx" while opening and "button_kzs" while closing.
        string strSpac = _is ? "button_kzx" : "button_kzs";

        // Butns is activated before the opening tween so it is visible while sliding. On close, it
        // is deactivated only in the finished callback, after the slide.
        if (_is)
        {
            Butns.SetActive(true);
        }

        m_tp.enabled = true;
        // Closing with an action hides the toggle button and turns off shielding and the exp
        // display. Any other call keeps the button visible.
        if (_is == false && action != null)
        {
            isView = false;
        }
        else
        {
            isView = true;
        }

        if (isView)
        {
            m_bt.gameObject.SetActive(true);
        }
        else
        {
            m_bt.gameObject.SetActive(_is);
            UIRootInstrance.instance.ShieldUIByBottomBtns(false);
            UIManager.instance.GetUI<UIMain>().SetExpJoin(false);
        }
        // The sprite swap is skipped while the toggle button is hidden.
        if (m_bt.gameObject.activeSelf == true)
        {
            m_btSprite.spriteName = strSpac;
            m_bt.normalSprite = strSpac;
        }

        isView = true;
        m_tp.SetOnFinished(() =>
        {

            if (action != null)
            {
                UIManager.instance.CloseAllUI();
                action();
                // The wing badge is recomputed after every action runs, so it reflects state
                // afterwards.
                WingReminder();
            }
            if (_is == false)
            {
                Butns.SetActive(false);
            }

        });
        // Play(true) runs the tween forward to open; Play(false) runs it in reverse to close.
        m_tp.Play(_is);
        SetAllHite();
    }

    public void TaskBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");

        UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, () =>
        {
            UIManager.instance.OpenUI<UITask>(PanelShowStyle.Nomal);
        });

    }

    public void SocialBtnCallBack()
    {
    }

    public void ForgeBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");

        if (UnlockFunctionManager.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Strong_Fun))
        {

            UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, () =>
            {
                UIManager.instance.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal);
            });

        }
        else
        {
            UnlockFunctionManager.instance.ShowUnlockTaskName(CommonEnum.Function_Type.Strong_Fun);

        }


    }
    public void AuctionBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, () =>
        {
            UIManager.instance.OpenUI<UIActionHouse>(PanelShowStyle.CenterScaleBigNomal);
        });
    }
    public void SettingBtnCallBack()
    {
        AudioPlayHelper.PlaySFX("SFX_OpenUI");
        UIEventManager.instance.OnEvent<bool, Action>(UIEventEnum.BottomBtns, false, () =>
        {
            UIManager.instance.OpenUI<UISystem>(PanelShowStyle.CenterScaleBigNomal).ShowType(SettingBtnType.BaseSetting);
        });
    }

    void ForgeReminder()
    {
        if (UnlockFunctionManager.instance.IsUnlockByFunctionType(CommonEnum.Function_Type.Strong_Fun))
        {
            // The forge badge is the OR of four equipment flags, and each flag is also broadcast
            // separately under its own BottomRemindType.
            m_ForgeReminder.SetActive(Helpers.playerData.m_equips.HavCanIncreaseEquip || Helpers.playerData.m_equips.HavCanUpStone || Helpers.playerData.m_equips.HavCanUpMedal || Helpers.playerData.m_equips.HavCanUpStart);
            UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.EquipIntensify, Helpers.playerData.m_equips.HavCanIncreaseEquip);
            UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.EquipLStart, Helpers.playerData.m_equips.HavCanUpStart);
            UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.Medal, Helpers.playerData.m_equips.HavCanUpMedal);
            UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.GemUp, Helpers.playerData.m_equips.HavCanUpStone);
        }
        else
        {
            // While forging is locked, all four categories are reported false regardless of
            // equipment.
            m_ForgeReminder.SetActive(false);

            UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.EquipIntensify, false);
            UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.EquipLStart, false);
            UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.Medal, false);
            UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.GemUp, false);
        }
        SetAllHite();
    }
    void WingReminder()
    {
        // The flag starts true and each failing check clears it. A wing id of 0 gives false
        // straight away.
        bool has = true;
        if (SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_wings == 0)
        {
            has = false;
        }
        else
        {
            var data = SingleInstance.SingleInstance<WingDefManager>.instance.GetDataByID(SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_info.m_wings);

            if (data != null)
            {
                // An m_next_id of 0 means no further upgrade, so no badge.
                if (data.m_next_id == 0)
                {
                    has = false;
                }
                else
                {
                    // m_cost_item is parsed as "itemId,count" pairs separated by ';', skipping
                    // empty segments. For example, with cost "5,2;6,3" and holdings of 2 and 1,
                    // the second pair fails (1 < 3) and the loop stops. int.Parse throws on a
                    // malformed pair.
                    string[] strs = data.m_cost_item.Split(';');
                    foreach (var i in strs)
                    {
                        if (string.IsNullOrEmpty(i))
                        {
                            continue;
                        }
                        string[] tstr = i.Split(',');
                        int itemnu = UIHelper.GetItemNumber(int.Parse(tstr[0]));
                        //是否有道具
                        int itemc = int.Parse(tstr[1]);
                        if (itemnu < itemc)
                        {
                            has = false;
                            break;
                        }
                    }
                    if (has == true)
                    {
                        // 花费金币
                        int bindCoin = data.m_cost_coin;

                        // Only bound coins are compared against the coin cost.
                        if (bindCoin > SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.m_bindCoin)
                        {
                            has = false;
                        }
                    }
                }
                // The level requirement is checked after the cost checks, so a level that is too
                // low always clears the badge.
                if (data.m_use_level > Helpers.playerInfo.m_level)
                {
                    has = false;
                }
            }
            else
            {
                has = false;
            }
        }

        m_wingReminder.SetActive(has);
        UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.Wing, has);
        SetAllHite();
    }
    void GuildReminder()
    {
        //试炼场 0 商店 1 箱子 2 金币 3
        bool has = false;
        // Checks building types 1, 2 and 3 from the list above. A building counts when a
        // definition exists for its current level, its m_up_needs fits in the guild fund, and it
        // is still below the guild level. For example, shop level 2, guild level 3, fund 500 and a
        // need of 400 gives true.
        if (GuildInfo.instance.GetBuildDef(1, GuildInfo.instance.m_shopLv) != null && GuildInfo.instance.GetBuildDef(1, GuildInfo.instance.m_shopLv).m_up_needs <= GuildInfo.instance.m_fund && GuildInfo.instance.m_shopLv < GuildInfo.instance.m_level)
        {
            has = true;
        }
        if (GuildInfo.instance.GetBuildDef(2, GuildInfo.instance.m_collecBouns) != null && GuildInfo.instance.GetBuildDef(2, GuildInfo.instance.m_collecBouns).m_up_needs <= GuildInfo.instance.m_fund && GuildInfo.instance.m_collecBouns < GuildInfo.instance.m_level)
        {
            has = true;
        }
        if (GuildInfo.instance.GetBuildDef(3, GuildInfo.instance.m_personBouns) != null && GuildInfo.instance.GetBuildDef(3, GuildInfo.instance.m_personBouns).m_up_needs <= GuildInfo.instance.m_fund && GuildInfo.instance.m_personBouns < GuildInfo.instance.m_level)
        {
            has = true;
        }

        // The badge shows if any building can upgrade or TipsManager.HavGuildRe is set, but the
        // broadcast carries only HavGuildRe.
        has = has == true ? true : TipsManager.instance.HavGuildRe;
        m_guildReminder.SetActive(has);
        UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.Guild, TipsManager.instance.HavGuildRe);
        SetAllHite();
    }
    void SkillReminder()
    {
        // Mirrors TipsManager.HavCanSkillUp directly.
        m_skillReminder.SetActive(TipsManager.instance.HavCanSkillUp);
        SetAllHite();
    }

    void SetAllHite()
    {
        IsAllHite = false;
        // Null reminder references are skipped rather than throwing.
        if (m_ForgeReminder != null && m_ForgeReminder.activeSelf)
        {
            IsAllHite = true;
        }
        if (m_wingReminder != null && m_wingReminder.activeSelf)
        {
            IsAllHite = true;
        }
        if (m_guildReminder != null && m_guildReminder.activeSelf)
        {
            IsAllHite = true;
        }
        if (m_campReminder != null && m_campReminder.activeSelf)
        {
            IsAllHite = true;
        }
        if (m_skillReminder != null && m_skillReminder.activeSelf)
        {
            IsAllHite = true;
        }
        if (IsAllHite)
        {
            m_allHiteSprite.SetActive(true);
        }
        else
        {
            m_allHiteSprite.SetActive(false);
        }
    }

    void SetGuildRe()
    {
        // With a guild, three requests are sent to refresh guild data. GuildReminder then runs
        // immediately on whatever GuildInfo currently holds.
        if (GuildInfo.instance.m_haveGuild)
        {
            GuildInfo.instance.SendMsgToGetGuildInfo();
            GuildInfo.instance.SendMsgGetApplyInfo(0);
            GuildInfo.instance.SendOpenShabakeMsg();
        }
        GuildReminder();
    }
}
