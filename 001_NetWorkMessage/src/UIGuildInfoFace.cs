/*
 * Drives the guild information panel: it fills labels and sliders from the shared GuildInfo
 * singleton, lets officers upgrade the guild and its three buildings, and opens the shop and two
 * bonus sub-panels. Requests go out through MapServer. When replies land in GuildInfo, the
 * UIEventManager events Guild_Ref_Info, Guild_Shop_Ref and Guild_FightGround_Ref call RefInfo,
 * ShopRef and SkillRef to redraw. Handlers are added in Awake and removed in OnDestroy with the
 * same method groups. Every RefInfo pass also closes any open sub-panel, and for non-zero roles it
 * raises GuildReminder so the parent tab bar can update its dots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoNetWorkMessage;
using SingleInstance;

public class UIGuildInfoFace : MonoBehaviour
{
    [SerializeField] UILabel m_announcement;
    [SerializeField] UILabel m_money;
    [SerializeField] UILabel m_goods;
    [SerializeField] UILabel m_contribution;
    [SerializeField] UILabel m_totalContribution;
    [SerializeField] UIDonation m_donationFace;
    [SerializeField] UILabel m_levelSpr;
    /// <summary>
    /// Reminder dot shown by RefInfo while the player's donation count is below the VIP allowance.
    /// </summary>
    [SerializeField] GameObject m_remider;
    [SerializeField] GameObject m_shopBtn;
    [SerializeField] UILabel m_shopLv;
    [SerializeField] GameObject m_personBtn;
    [SerializeField] UILabel m_personLv;
    [SerializeField] GameObject m_collecBtn;
    [SerializeField] UILabel m_collecLv;

    [SerializeField] GameObject m_shopFace;
    [SerializeField] GameObject m_colleBounsFace;
    [SerializeField] GameObject m_personBounsFace;
    [SerializeField] UIGrid m_shopGrid;
    /// <summary>
    /// Reusable item cells under m_shopGrid; ShopRef hands this list to Helpers.Constitute with the
    /// shop size, then fills or resets each entry.
    /// </summary>
    [SerializeField] List<Prop> m_shopItems;
    [SerializeField] UIGrid m_skillGrid;
    /// <summary>
    /// Label cells under m_skillGrid; SkillRef shows one per opened skill and hides the rest.
    /// </summary>
    [SerializeField] List<UILabel> m_skills;

    [SerializeField] protected UISlider m_fund;
    [SerializeField] protected UISlider m_gods;
    [SerializeField] protected GameObject m_upBtn;
    [SerializeField] protected GameObject m_ruleTips;

    ParticleSystemBase m_particle;

    void Awake()
    {
        // Each handler reads only from GuildInfo, so these events must be raised after GuildInfo
        // has stored the reply data.
        UIEventManager.instance.AddEvent(UIEventEnum.Guild_Ref_Info, RefInfo);
        UIEventManager.instance.AddEvent(UIEventEnum.Guild_Shop_Ref, ShopRef);
        UIEventManager.instance.AddEvent(UIEventEnum.Guild_FightGround_Ref, SkillRef);
        // Assigning onClick replaces any earlier click handler on these buttons rather than adding
        // to it.
        UIEventListener.Get(m_shopBtn).onClick = ShopUpBtnCallBack;
        UIEventListener.Get(m_personBtn).onClick = PersonUpBtnCallBack;
        UIEventListener.Get(m_collecBtn).onClick = CollecUpBtnCallBack;
    }

    void Start()
    {
        // Each Open call sends its data request (or fires the book-home refresh) so content is
        // ready before first use, and the panel is hidden straight after. When a building's level
        // is 0, the Open call shows the not-built message and returns, and the SetActive(false)
        // after it still runs.
        OpenShopFace();
        m_shopFace.SetActive(false);
        OpenColleBounsFace();
        m_colleBounsFace.SetActive(false);
        OpenPerBounsFace();
        m_personBounsFace.SetActive(false);
    }
    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.Guild_Ref_Info, RefInfo);
        UIEventManager.instance.RemoveEvent(UIEventEnum.Guild_Shop_Ref, ShopRef);
        UIEventManager.instance.RemoveEvent(UIEventEnum.Guild_FightGround_Ref, SkillRef);

    }
    /// <summary>
    /// 数据请求回来后，再刷新界面
    /// </summary>
    public void InitFace()
    {
        RefInfo();
        // [u]…[/u] is NGUI underline markup; the text is the same string RuleBtnCallBack uses as
        // the rule tips title.
        transform.FindChild("tip").GetComponent<UILabel>().text = "[u]" + Helpers.Language(930211) + "[/u]";
    }

    void OnEnable()
    {
        m_donationFace.gameObject.SetActive(false);
    }

    public void OpenDonation()
    {
        // The donation face needs a LeagueDef row for the current guild level; without one it logs
        // the level and stays closed.
        LeagueDef data = LeagueDefManager.instance.GetDataByID(GuildInfo.instance.m_level);
        if (data == null)
        {
            UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.Guild, string.Format(SingleInstance<Helpers>.instance.GetLanguageString(950166), GuildInfo.instance.m_level), true);
            return;
        }
        m_donationFace.gameObject.SetActive(true);
    }

    public void UpBtnCallBack()
    {
        // Max level comes from global definition row 1; only an exact match blocks the request and
        // shows the max-level message.
        if (GuildInfo.instance.m_level == GlobalVariableDefManager.instance.GetDataByID(1).m_guild_max_level)
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(80000021));
            return;
        }
        c2gs_level_up_league msg = new c2gs_level_up_league();
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_level_up_league);
    }
    /// <summary>
    /// 刷新帮派信息
    /// </summary>
    void RefInfo()
    {
        m_announcement.text = GuildInfo.instance.m_announcement;
        LeagueDef def = LeagueDefManager.instance.GetDataByID(GuildInfo.instance.m_level);
        if (def != null)
        {
            int needmoney = def.m_level_up_fund;
            // A cost of 0 shows the fund alone and leaves the slider at whatever value it already
            // had.
            if (needmoney == 0)
            {
                m_money.text = string.Format("{0}", GuildInfo.instance.m_fund.ToString());
            }
            else
            {
                m_money.text = string.Format("{0}/{1}", GuildInfo.instance.m_fund.ToString(), needmoney);
                // Ratio clamped to 1: fund 1500 with cost 1000 gives 1.5, stored as 1; fund 500
                // gives 0.5.
                m_fund.value = (float)GuildInfo.instance.m_fund / needmoney > 1 ? 1 : (float)GuildInfo.instance.m_fund / needmoney;
            }
            // For a slider value in 0..1 this holds only at 0 or 1. With 0.5 the upgrade button is
            // hidden; at 1 it shows for roles 1 and 2 when the cost is non-zero.
            if (m_fund.value % 1 == 0)
            {
                if ((GuildInfo.instance.m_role == 1 || GuildInfo.instance.m_role == 2) && needmoney != 0)
                {
                    m_upBtn.SetActive(true);
                }
                else
                {
                    m_upBtn.SetActive(false);
                }
            }
            else
            {
                m_upBtn.SetActive(false);
            }

        }

        // Datas is indexed directly by the player's VipLevel, so that level must be a valid key;
        // GetInfo may still return null, which the reminder check below allows for.
        VipDef vipDef = VIPHelper.instance.Datas[Helpers.playerData.VipLevel].GetInfo();
        m_shopLv.text = GuildInfo.instance.m_shopLv.ToString();
        // The person button shows m_collecBouns and the collec button shows m_personBouns,
        // matching the building types 2 and 3 their click handlers upgrade.
        m_personLv.text = GuildInfo.instance.m_collecBouns.ToString();
        m_collecLv.text = GuildInfo.instance.m_personBouns.ToString();
        SetUpBtnState();
        m_levelSpr.text = GuildInfo.instance.m_level.ToString();
        m_goods.text = GuildInfo.instance.m_wuzi.ToString();
        m_contribution.text = GuildInfo.instance.m_roleDevote.ToString();
        m_totalContribution.text = GuildInfo.instance.m_roleTotalDevote.ToString();
        m_remider.SetActive(vipDef != null && GuildInfo.instance.m_devote < vipDef.m_devote_times);

        // Runs on every refresh, after all labels are set.
        TipsManager.instance.GetGuildApplyInfoRe();
    }

    void SetUpBtnState()
    {
        // Closing all three sub-panels here means any Guild_Ref_Info refresh dismisses an open
        // shop or bonus panel.
        m_shopFace.SetActive(false);
        m_colleBounsFace.SetActive(false);
        m_personBounsFace.SetActive(false);
        m_shopBtn.transform.FindChild("ui_qiandao_shengji").gameObject.SetActive(false);
        m_personBtn.transform.FindChild("ui_qiandao_shengji").gameObject.SetActive(false);
        m_collecBtn.transform.FindChild("ui_qiandao_shengji").gameObject.SetActive(false);
        // Colliders are re-enabled before the role check, so they come back if the role changes
        // from 0.
        m_collecBtn.GetComponent<BoxCollider>().enabled = true;
        m_personBtn.GetComponent<BoxCollider>().enabled = true;
        m_shopBtn.GetComponent<BoxCollider>().enabled = true;
        if (GuildInfo.instance.m_role == 0)
        {
            m_collecBtn.GetComponent<BoxCollider>().enabled = false;
            m_personBtn.GetComponent<BoxCollider>().enabled = false;
            m_shopBtn.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            // Highlight rule per building: a def exists for its current level, its cost is at most
            // the fund, and its level is below the guild level. Shop level 2, guild level 3, cost
            // 5000, fund 6000: shown; at shop level 3 it is hidden.
            if ((GuildInfo.instance.GetBuildDef(1, GuildInfo.instance.m_shopLv) != null) && (GuildInfo.instance.GetBuildDef(1, GuildInfo.instance.m_shopLv).m_up_needs <= GuildInfo.instance.m_fund) && GuildInfo.instance.m_shopLv < GuildInfo.instance.m_level)
            {
                m_shopBtn.transform.FindChild("ui_qiandao_shengji").gameObject.SetActive(true);
            }
            if ((GuildInfo.instance.GetBuildDef(2, GuildInfo.instance.m_collecBouns) != null) && GuildInfo.instance.GetBuildDef(2, GuildInfo.instance.m_collecBouns).m_up_needs <= GuildInfo.instance.m_fund && GuildInfo.instance.m_collecBouns < GuildInfo.instance.m_level)
            {
                m_personBtn.transform.FindChild("ui_qiandao_shengji").gameObject.SetActive(true);
            }
            if ((GuildInfo.instance.GetBuildDef(3, GuildInfo.instance.m_personBouns) != null) && GuildInfo.instance.GetBuildDef(3, GuildInfo.instance.m_personBouns).m_up_needs <= GuildInfo.instance.m_fund && GuildInfo.instance.m_personBouns < GuildInfo.instance.m_level)
            {
                m_collecBtn.transform.FindChild("ui_qiandao_shengji").gameObject.SetActive(true);
            }
            // UIJoinedFace listens to this event to refresh its tab reminders.
            UIEventManager.instance.OnEvent(UIEventEnum.GuildReminder);
        }
    }

    public void RuleBtnCallBack()
    {
        m_ruleTips.SetActive(true);
        m_ruleTips.transform.GetComponentInChildren<UILabel>().text = Helpers.Language(930211);
        // The localized text holds the two characters "/n", turned here into real line breaks.
        m_ruleTips.transform.FindChild("GameObject").GetComponentInChildren<UILabel>().text = Helpers.Language(930212).Replace("/n", "\n");
    }

    public void JYTUpCallBack()
    {
        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(920312));
    }

    #region 联盟商店升级
    /// <summary>
    /// Role 0 is refused; a building already at guild level gets a one-button cap notice; a missing
    /// def returns silently. Otherwise a two-button confirm shows the cost divided by 10000, while
    /// the fund check uses the raw cost.
    /// </summary>
    void ShopUpBtnCallBack(GameObject sender)
    {
        if (GuildInfo.instance.m_role == 0)
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(950072));
            return;
        }
        if (GuildInfo.instance.m_level <= GuildInfo.instance.m_shopLv)
        {
            UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.OneBtn, Helpers.Language(920103), Helpers.Language(70001), () =>
            {
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });
            return;
        }
        LeagueBuildingDef def = GuildInfo.instance.GetBuildDef(1, GuildInfo.instance.m_shopLv);
        if (def == null)
        {
            return;
        }
        // The confirm callback checks the fund again at click time, since refreshes can change it
        // while the dialog is open. When the request is sent, this code leaves the dialog open.
        UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.TwoBtn, String.Format(Helpers.Language(920101), def.m_up_needs / 10000), Helpers.Language(70002), () =>
        {
            UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        }, Helpers.Language(70001), () =>
        {
            if (def.m_up_needs > GuildInfo.instance.m_fund)
            {
                UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(920102));
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                return;
            }
            c2gs_level_up_leaguebuilding msg = new c2gs_level_up_leaguebuilding();
            // Type 1 is the building whose level is m_shopLv, the same type SetUpBtnState uses for
            // the shop highlight.
            msg.buildingtype = 1;
            MapServer.instance.Send(msg, GameCode.cmd_c2gs_level_up_leaguebuilding);
        });
    }
    #endregion

    #region 个人加成升级
    /// <summary>
    /// Same flow as the shop upgrade, for building type 2, whose level is m_collecBouns.
    /// </summary>
    void PersonUpBtnCallBack(GameObject sender)
    {
        if (GuildInfo.instance.m_role == 0)
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(950072));
            return;
        }
        if (GuildInfo.instance.m_level <= GuildInfo.instance.m_collecBouns)
        {
            UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.OneBtn, Helpers.Language(920103), Helpers.Language(70001), () =>
            {
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });
            return;
        }
        LeagueBuildingDef def = GuildInfo.instance.GetBuildDef(2, GuildInfo.instance.m_collecBouns);
        if (def == null)
        {
            return;
        }

        UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.TwoBtn, String.Format(Helpers.Language(920101), def.m_up_needs / 10000), Helpers.Language(70002), () =>
        {
            UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        }, Helpers.Language(70001), () =>
        {
            if (def.m_up_needs > GuildInfo.instance.m_fund)
            {
                UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(920102));
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                return;
            }
            c2gs_level_up_leaguebuilding msg = new c2gs_level_up_leaguebuilding();
            msg.buildingtype = 2;
            MapServer.instance.Send(msg, GameCode.cmd_c2gs_level_up_leaguebuilding);
        });
    }
    #endregion
    #region 贡献加成升级
    /// <summary>
    /// Same flow again, for building type 3, whose level is m_personBouns.
    /// </summary>
    void CollecUpBtnCallBack(GameObject sender)
    {
        if (GuildInfo.instance.m_role == 0)
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(950072));
            return;
        }
        if (GuildInfo.instance.m_level <= GuildInfo.instance.m_personBouns)
        {
            UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.OneBtn, Helpers.Language(920103), Helpers.Language(70001), () =>
            {
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            });
            return;
        }
        LeagueBuildingDef def = GuildInfo.instance.GetBuildDef(3, GuildInfo.instance.m_personBouns);
        if (def == null)
        {
            return;
        }

        UIManager.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.TwoBtn, String.Format(Helpers.Language(920101), def.m_up_needs / 10000), Helpers.Language(70002), () =>
        {
            UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
        }, Helpers.Language(70001), () =>
        {
            if (def.m_up_needs > GuildInfo.instance.m_fund)
            {
                UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, Helpers.Language(920102));
                UIManager.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
                return;
            }
            c2gs_level_up_leaguebuilding msg = new c2gs_level_up_leaguebuilding();
            msg.buildingtype = 3;
            MapServer.instance.Send(msg, GameCode.cmd_c2gs_level_up_leaguebuilding);
        });
    }
    #endregion

    #region 联盟商店
    public void OpenShopFace()
    {
        // Level 0 means the shop is not built; no request is sent and the panel stays as it was.
        if (GuildInfo.instance.m_shopLv == 0)
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(950073));
            return;
        }
        c2gs_get_leagueshop_items msg = new c2gs_get_leagueshop_items();
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_get_leagueshop_items);
        m_shopFace.SetActive(true);
        // The hold-on overlay covers the wait; the grid is filled by ShopRef when Guild_Shop_Ref
        // fires.
        NetworkHelper.OpenHoldOn();
    }

    /// <summary>
    /// The shop's goods: each item with the count left to buy and, beside it, its price.
    /// </summary>
    void ShopRef()
    {
        List<GuildInfo.ShopItem> shop = GuildInfo.instance.m_guildShop;
        // Only the first shop.Count cells get data; any cells past that are reset below.
        Helpers.Constitute(ref m_shopItems, shop.Count, m_shopGrid);
        for (int i = 0; i < m_shopItems.Count; i++)
        {
            if (i < shop.Count)
            {
                // The cell's count is m_limit, the number still buyable, and the price goes to the
                // child label named "Price".
                m_shopItems[i].Set(new PropData(shop[i].m_itemId, shop[i].m_limit));
                m_shopItems[i].transform.FindChild("Price").GetComponent<UILabel>().text = shop[i].m_price.ToString();
            }
            else
            {
                m_shopItems[i].Reset();
            }
        }
    }
    #endregion
    #region 个人加成
    public void OpenColleBounsFace()
    {
        // Unlike the other two panels, no server request is sent; the Cuild_BookHome_Ref event
        // lets the panel's own handler refresh.
        if (GuildInfo.instance.m_collecBouns == 0)
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(950073));
            return;
        }
        m_colleBounsFace.SetActive(true);
        UIEventManager.instance.OnEvent(UIEventEnum.Cuild_BookHome_Ref);
    }
    #endregion
    #region 贡献加成
    public void OpenPerBounsFace()
    {
        if (GuildInfo.instance.m_personBouns == 0)
        {
            UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, SingleInstance<Helpers>.instance.GetLanguageString(950073));
            return;
        }
        // Skill data comes back through GuildInfo and is drawn by SkillRef on
        // Guild_FightGround_Ref.
        c2gs_league_open_building_skill msg = new c2gs_league_open_building_skill();
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_league_open_building_skill);
        m_personBounsFace.SetActive(true);
        NetworkHelper.OpenHoldOn();
    }

    /// <summary>
    /// The building's skills the guild has opened, by id.
    /// </summary>
    void SkillRef()
    {
        List<PerBonusData> skills = GuildInfo.instance.m_skillInfos;
        Helpers.Constitute(ref m_skills, skills.Count, m_skillGrid);
        for (int i = 0; i < m_skills.Count; i++)
        {
            // Cells beyond the skill count are hidden and keep their old text.
            m_skills[i].gameObject.SetActive(i < skills.Count);
            if (i < skills.Count)
            {
                m_skills[i].text = skills[i].id.ToString();
            }
        }
    }
    #endregion
}
