/*
 * Shows one page per VIP definition, each m_pageWidth wide. Page n sits at x = -n*1160 on m_target
 * and is moved there with SpringPanel. Start wires the buttons and copies VIPHelper's data. It
 * then sets started, so the first FixedUpdate broadcasts PageMove with the player's VIP level,
 * which the handler subscribed in Awake uses to jump to that page. Every page change refreshes the
 * VIP award section, the daily award section and the arrows. Claims are sent to the server as
 * c2gs_get_vip_award, type 1 for the VIP award and 2 for the daily award.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

// VIP 特权
public class PrivilegePanel : MonoBehaviour
{        
    VipPrepaidPanel m_curOpenPanel;

    /// <summary>
    /// The number of pages, which sets the right-hand scroll limit in NextPage.
    /// </summary>
    int m_pageNum = VipDefManager.instance.data.Count;
    /// <summary>
    /// The page on screen; Revice also sends it as the VIP level being claimed.
    /// </summary>
    int m_curPage = 1;
    int m_curVipLevel;
    public bool started = false;
    float m_pageWidth = 1160;
    
    SpringPanel m_sp; 

    #region 传入prefab
    [SerializeField]
    UIButton m_nextPage;         //右翻页
    [SerializeField]
    UIButton m_lastPage;         //左翻页
    [SerializeField]
    GameObject m_target;        //底板容器，用来容纳页面
    [SerializeField]
    UILabel m_vipAwardLab;
    [SerializeField]
    UILabel m_prititle;
    [SerializeField]
    GameObject m_reviceBtn;
    [SerializeField]
    GameObject m_dailyReviceBtn;
    [SerializeField]
    GameObject m_IsGet;
    [SerializeField]
    GameObject m_dailyIsGet;
    [SerializeField]
    GameObject m_CantGet;
    [SerializeField]
    GameObject m_dailyCantGet;

    [SerializeField]
    VIPRewardItem[] m_rewardList;
    [SerializeField]
    UILabel m_rewardCost;

    [SerializeField]
    VIPRewardItem[] m_dailyList;

    string str = LanguageManager.instance.GetValueById(100005);
    /// <summary>
    /// With 13 definitions this is 12, so Start fills m_vipList with 0 to 11.
    /// </summary>
    int m_vipLvNum = VipDefManager.instance.data.Count - 1;

    List<int> m_vipList = new List<int>();
    [SerializeField]
    GameObject priReward;
    [SerializeField]
    GameObject dailyReward;
    [SerializeField]
    GameObject pageOne;
    #endregion
    /// <summary>
    /// This array has one null slot per definition until Start replaces it with VIPHelper's data.
    /// </summary>
    VIP[] m_datas = new VIP[VipDefManager.instance.data.Count];

    //VIP领取
    VipAwardState_Type vstate = VipAwardState_Type.CanGet;

    private static Action callback;

    void Awake()
    {
		// The handlers are registered in Awake and removed in OnDestroy, so they stay active even
		// while the panel is disabled.
		UIVipPrepaidBroadcastEvent.instance.AddEvent<int>(VIPBroadcast.PageMove, PageMov);
		UIVipPrepaidBroadcastEvent.instance.AddEvent<int>(VIPBroadcast.GetDailyReward, RefreshDailyAward);
		UIVipPrepaidBroadcastEvent.instance.AddEvent<int>(VIPBroadcast.GetVipReward, RefreshVipAward);
    }

    void OnDestroy()
    {
		UIVipPrepaidBroadcastEvent.instance.RemoveEvent<int>(VIPBroadcast.PageMove, PageMov);
		UIVipPrepaidBroadcastEvent.instance.RemoveEvent<int>(VIPBroadcast.GetDailyReward, RefreshDailyAward);
		UIVipPrepaidBroadcastEvent.instance.RemoveEvent<int>(VIPBroadcast.GetVipReward, RefreshVipAward);
    }

    // Use this for initialization
    void Start()
    {
        // This is overwritten by each PageMov with the level it receives, and the refresh methods
        // compare pages against this value.
        this.m_curVipLevel = MainCharacter.instance.m_control.m_info.VipLevel;
        for (int i = 0; i < m_vipLvNum; i++)
        {
            m_vipList.Add(i);
        }

        m_datas = VIPHelper.instance.Datas;
   
        m_curOpenPanel = transform.parent.GetComponent<VipPrepaidPanel>();
        // The SpringPanel is added if missing, because NextPage and LastPage read m_sp.target.
        m_sp = m_target.GetComponent<SpringPanel>();
        if (m_sp == null)
        {
            m_sp = m_target.AddComponent<SpringPanel>();
        }
		UIEventListener.Get(m_lastPage.gameObject).onClick = LastPage;
		UIEventListener.Get(m_nextPage.gameObject).onClick = NextPage;
		UIEventListener.Get(m_reviceBtn).onClick = Revice;
		UIEventListener.Get(m_dailyReviceBtn).onClick = ReviceDaily;
		UIVipPrepaidBroadcastEvent.instance.OnEvent<List<int>>(VIPBroadcast.Refresh_VipList, m_vipList);

        started = true;
    }

    void FixedUpdate()
    {
        if (started)
        {
            // The jump runs one physics step after Start, then started is cleared so it runs once.
            // started is public, so setting it true again repeats the jump.
            UIVipPrepaidBroadcastEvent.instance.OnEvent<int>(VIPBroadcast.PageMove, (int)GameGlobalData.instance.playerData.VipLevel);
            started = false;
        }   
    }

    void Revice(GameObject go)
    {
        //领取VIP奖励 需要花费的钱
        UICommonHint hint = UIManager.instance.OpenUI<UICommonHint>();
        string _str = Helpers.Language(902361);
        hint.SetHint(HintType.ConfirmBox,
            string.Format(_str, VIPHelper.instance.BuyMoney(m_curPage), m_curPage),
            UIHelper.GetCancalWord(), () =>
            {
                UIManager.instance.CloseUI<UICommonHint>();
            }, UIHelper.GetOkWord(), () =>
            {
                UIManager.instance.CloseUI<UICommonHint>();
                // Gold and bag space are checked when OK is pressed, not when the hint opens.
                if (GameGlobalData.instance.playerData.m_gold < VIPHelper.instance.BuyMoney(m_curPage))
                {
                    UIHelper.ShowNoGold();
                }
                else if (!Helpers.BagIsFull(1, true))
                {
                    ProtoNetWorkMessage.c2gs_get_vip_award _msg = new ProtoNetWorkMessage.c2gs_get_vip_award();
                    _msg.type = 1;
                    _msg.vip_level = m_curPage;
                    MapServer.instance.Send(_msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_get_vip_award);
                }
            });
    }

    void ReviceDaily(GameObject go)
    {
        // A page below the player's VIP level only shows a message. Otherwise the request carries
        // the player's current VIP level, not the page number.
        if (m_curPage < GameGlobalData.instance.playerData.VipLevel)
        {
            UIEventManager.instance.OnEvent(UIEventEnum.NewMessage, LanguageManager.instance.GetValueById(10104));
        }
        else
        {
            if(!Helpers.BagIsFull(1, true))
            {
                ProtoNetWorkMessage.c2gs_get_vip_award _msg = new ProtoNetWorkMessage.c2gs_get_vip_award();
                _msg.type = 2;
                _msg.vip_level = GameGlobalData.instance.playerData.VipLevel;
                MapServer.instance.Send(_msg, ProtoNetWorkMessage.GameCode.cmd_c2gs_get_vip_award);
            }
        }
    }

    public void PrepaidBtnCallBack()
    {
        Helpers.instance.OpenRecharge("");
      
    }

    void PageMov(int level)
    {
        m_curVipLevel = level;
        // For example, level 3 gives x = -3 * 1160 = -3480.
        Vector3 _vec3 = new Vector3(-m_curVipLevel * m_pageWidth, 0, 0);
		SpringPanel.Begin(m_target.gameObject, _vec3, 8f);
        RefreshVipAward(m_curVipLevel);
        RefreshDailyAward(m_curVipLevel);
        RefArrow(m_curVipLevel);
    }

	//根据页码更新vip奖励数据
	public void RefreshVipAward(int curPage)
    {
		// curPage must be a valid index into m_datas. A page above m_curVipLevel becomes CantGet;
		// otherwise it becomes CanGet unless already IsGet. Reward slots beyond the page's reward
		// count are reset.
		if(m_datas[curPage] != null)
		{
			if(m_curVipLevel < curPage)
			{
				m_datas[curPage].SetState(VipAwardState_Type.CantGet);
			}
			else if(m_datas[curPage].state != VipAwardState_Type.IsGet)
			{
				m_datas[curPage].SetState(VipAwardState_Type.CanGet);
			}
			m_datas[curPage].Init(curPage, m_datas[curPage].state);

            for (int i = 0; i < m_rewardList.Length; i++)
            {
				if(i < m_datas[curPage].vipReward.Count)
				{
					m_rewardList[i].Init(m_datas[curPage].vipReward[i]);
				}
				else
				{
					m_rewardList[i].Reset();
				}
            }
		}

		m_reviceBtn.GetComponent<UIButton>().isEnabled = true;

		m_curPage = curPage;
		
		if (curPage == 0)
		{
			priReward.SetActive(false);
		}
		else
		{
			priReward.SetActive(true);
		}
		// Exactly one of the claim button, the claimed mark or the locked mark is shown, matching
		// the state.
		if(m_datas[curPage] != null)
		{
			if(m_datas[curPage].m_state == VipAwardState_Type.CantGet)
			{
				m_reviceBtn.SetActive(false);
				m_IsGet.SetActive(false);
				m_CantGet.SetActive(true);
			}
			else if(m_datas[curPage].m_state == VipAwardState_Type.IsGet)
			{
				m_reviceBtn.SetActive(false);
				m_IsGet.SetActive(true);
				m_CantGet.SetActive(false);
			}
			else
			{
				m_reviceBtn.SetActive(true);
				m_IsGet.SetActive(false);
				m_CantGet.SetActive(false);
			}
		}
        m_vipAwardLab.text = string.Format(str, curPage);

        // The cost uses NGUI color tags: red when the player's gold is below the cost, green
        // otherwise.
        if (GameGlobalData.instance.playerData.m_gold < VIPHelper.Instance.BuyMoney(curPage))
        {
            m_rewardCost.text = string.Format("[ff0000]{0}[-]", VIPHelper.Instance.BuyMoney(curPage));
        }
        else
        {
            m_rewardCost.text = string.Format("[09E127]{0}[-]", VIPHelper.Instance.BuyMoney(curPage));
        }

        m_prititle.text = string.Format(LanguageManager.instance.GetValueById(100002), VIPHelper.instance.PriviMoney(curPage));
    }

	public void RefreshDailyAward(int curPage)
    {
		if(m_datas[curPage] != null)
		{
			if(m_curVipLevel < curPage)
			{
				m_datas[curPage].SetDailyState(VipAwardState_Type.CantGet);
			}
			else if(m_datas[curPage].dailyState != VipAwardState_Type.IsGet)
			{
				m_datas[curPage].SetDailyState(VipAwardState_Type.CanGet);
			}
			m_datas[curPage].InitDaily(curPage, m_datas[curPage].dailyState);
			for(int i = 0; i < m_dailyList.Length; i++)
			{
				if(i < m_datas[curPage].DailyReward.Count)
				{
					m_dailyList[i].Init(m_datas[curPage].DailyReward[i]);    
				}
				else
				{
					m_dailyList[i].Reset();
				}
			}
		}

		m_dailyReviceBtn.GetComponent<UIButton>().isEnabled = true;
		m_curPage = curPage;
		
		// Page 0 shows pageOne in place of the daily reward block.
		if (curPage == 0)
		{
			dailyReward.SetActive(false);
			pageOne.SetActive(true);
		}
		else
		{
			dailyReward.SetActive(true);
			pageOne.SetActive(false);
		}

		if(m_datas[curPage] != null)
		{
			if(m_datas[curPage].m_dailyState == VipAwardState_Type.CantGet)
			{
				m_dailyReviceBtn.SetActive(false);
				m_dailyIsGet.SetActive(false);
				m_dailyCantGet.SetActive(true);
			}
			else if(m_datas[curPage].m_dailyState == VipAwardState_Type.IsGet)
			{
				m_dailyReviceBtn.SetActive(false);
				// The claimed mark appears only on the page equal to m_curVipLevel.
				m_dailyIsGet.SetActive((true && (m_curVipLevel == curPage)));
				m_dailyCantGet.SetActive(false);
			}
			else
			{
				// The daily claim button appears only if VIPHelper says the daily reward is not
				// yet taken and this page equals m_curVipLevel.
				m_dailyReviceBtn.SetActive((!VIPHelper.instance.DailyGet && (m_curVipLevel == curPage)));
				m_dailyIsGet.SetActive(VIPHelper.instance.DailyGet);
				m_dailyCantGet.SetActive(false);
			}
		}
	}

    void NextPage(GameObject go)
    {
        // The extra 5 allows for float error. With 13 pages the limit is -13915: at -12760 (page
        // 11) the target moves to -13920 (page 12), and at -13920 it stays.
        if (m_sp.target.x > -(m_pageNum - 1) * m_pageWidth + 5)
        {
            m_sp.target -= new Vector3(m_pageWidth, 0, 0);
            SpringPanel.Begin(m_target.gameObject, m_sp.target, 8f);
        }
        // The page is found by integer division: x = -13920 gives (13920 + 5) / 1160 = 12. The
        // page is recalculated and refreshed even when the target did not move.
        m_curPage = (-(int)m_sp.target.x + 5) / (int)m_pageWidth;
        DebugHelper.Log(DebugTypeEnum.Dynamic, "curpage-------" + m_curPage);
        RefreshVipAward(m_curPage);
        RefreshDailyAward(m_curPage);
        RefArrow(m_curPage);
    }

    void LastPage(GameObject go)
    {
        // The target moves only while it is left of 0, so page 0 is the left limit.
        if (m_sp.target.x < 0)
        {
            m_sp.target += new Vector3(m_pageWidth, 0, 0);
            SpringPanel.Begin(m_target.gameObject, m_sp.target, 8f);
        }

        m_curPage = (-(int)m_sp.target.x + 5) / (int)m_pageWidth;
        DebugHelper.Log(DebugTypeEnum.Dynamic, "----------curpage" + m_curPage);
        RefreshVipAward(m_curPage);
        RefreshDailyAward(m_curPage);
        RefArrow(m_curPage);
    }

    void RefArrow(int nowPage)
    {
        // The next arrow shows on pages below 12 and the last arrow on pages above 1, whatever
        // m_pageNum is.
        m_nextPage.gameObject.SetActive(nowPage < 12);
        m_lastPage.gameObject.SetActive(nowPage > 1);
    }
}
