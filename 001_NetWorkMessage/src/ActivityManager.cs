/*
 * Keeps the client-side state of every configured activity and applies server updates to the
 * reward states of their prizes. AddAllAcitvity, which SetOpenServerTime runs, builds one
 * ActivityDataBase per definition and indexes it by id and by type. Every later lookup, UI jump
 * and state setter works on those objects, so anything applied before a rebuild is lost. Server
 * data mostly arrives in pairs: a *State method decides which prizes are Can or Not from a
 * progress number or a bitmask, and a *PrizeState method overlays a bitmask in which bit i+1 marks
 * prize index i+1 as Yet. Check* methods turn player changes (level, VIP, items, payment) into
 * these setters and raise UI events. The Skip/Open methods record a tab and type, then open the
 * panel that reads them back.
 */
using System;
using System.Collections.Generic;
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

public class ActivityManager : SingleInstance.SingleInstance<ActivityManager>
{
    /// <summary>
    /// Activities keyed by id. It is filled only by AddAllAcitvity and read by GetActivity(int),
    /// GetTabActivity and OnDestroy.
    /// </summary>
    private Dictionary<int, ActivityDataBase> m_activity = new Dictionary<int, ActivityDataBase>();
    /// <summary>
    /// The same activity objects keyed by type. Dictionary.Add throws on a repeated key, so two
    /// definitions that build the same type make AddAllAcitvity fail partway through.
    /// </summary>
    private Dictionary<Activity_Type, ActivityDataBase> m_temp = new Dictionary<Activity_Type, ActivityDataBase>();

    /// <summary>
    /// Value last passed to SetOpenServerTime. The class itself only stores it and returns it
    /// through openServerTime.
    /// </summary>
    private int m_openServerTime;

    /// <summary>
    /// Online time as reported at the moment m_onlineSetTime was taken. The onlineTime getter adds
    /// the server time elapsed since then.
    /// </summary>
    private int m_onlineTime;
    private long m_onlineSetTime;

    /// <summary>
    /// Tab and activity type chosen by the Skip/Open methods, read back through tabType and type by
    /// whatever the opened panel does.
    /// </summary>
    private ActivityTab_Type m_tabType;
    private Activity_Type m_type;

    /// <summary>
    /// Every built activity type is entered here with a null value. AddAllAcitvity clears it
    /// together with the other two maps.
    /// </summary>
    private Dictionary<Activity_Type, ActivityDataBase> m_notice;

    private Activity_Type m_giftType;

    /// <summary>
    /// Last open-title message, kept so that SetTitlePrizeState can walk its title list later. It
    /// stays null until SetTitleState(gs2c_open_title) is called.
    /// </summary>
    private gs2c_open_title m_title;

    public ActivityManager()
    {
        m_notice = new Dictionary<Activity_Type, ActivityDataBase>();

        // Static data on two other types is cleared whenever this manager is constructed.
        SevenDaysTarget.m_data = null;
        Lottery.m_data = null;
    }

    public int openServerTime
    {
        get { return m_openServerTime; }
    }

    //获取在线时间，根据网络时间计算
    public int onlineTime
    {
        // Extrapolates from the last server report. For example, SetOnlineTime(100) at server time
        // 5000, read at server time 5030, returns 130. Both values use whatever unit
        // Helpers.serverTime uses.
        get { return m_onlineTime + (int) (Helpers.serverTime - m_onlineSetTime); }
    }

    public Dictionary<int, ActivityDataBase> data
    {
        get { return m_activity; }
    }

    public ActivityTab_Type tabType
    {
        get { return m_tabType; }
        set { m_tabType = value; }
    }

    public Activity_Type type
    {
        get { return m_type; }
        set { m_type = value; }
    }


    public Dictionary<Activity_Type, ActivityDataBase> notice
    {
        get { return m_notice; }
    }

    public Activity_Type giftType
    {
        get { return m_giftType; }
    }

    /// <summary>
    /// Rebuilds all activity state from the definition table. Definitions for which
    /// ActivityDataBase.Build returns null are skipped and get no entry in any of the three maps.
    /// </summary>
    public void AddAllAcitvity()
    {
        m_activity.Clear();
        m_temp.Clear();
        m_notice.Clear();

        foreach(ActivityDef def in SingleInstance.SingleInstance<ActivityDefManager>.instance.data.Values)
        {
            ActivityDataBase data = ActivityDataBase.Build(def);
            if(data!=null)
            {
                m_activity.Add(data.id,data);
                m_temp.Add(data.type,data);
                m_notice.Add(data.type, null);
            }
        }
    }

    /// <summary>
    /// Returns the shown activities of one tab, sorted by ascending order. An activity whose
    /// definition has m_type 3 or m_iD 27 bypasses the VIP check. Activities without a definition
    /// are also kept. The rule matches VipLevleLimit.
    /// </summary>
    public List<ActivityDataBase> GetTabActivity(ActivityTab_Type tabType)
    {
        List<ActivityDataBase> activitys = new List<ActivityDataBase>();

        foreach(ActivityDataBase data in m_activity.Values)
        {
            if(data.tabType==tabType && data.isShow)
            {
				if(data.activiDef!=null && data.activiDef.m_type != 3 && data.activiDef.m_iD!=27)
				{
					if(SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.VipLevel < data.activiDef.m_viplevel)
						continue;
				}
                activitys.Add(data);
            }
        }

        // List.Sort is not stable, so activities with equal order can come back in any relative
        // order.
        activitys.Sort(new Comparison<ActivityDataBase>(Comparison));

        return activitys;
    }

	/// <summary>
	/// True when the player's VIP level reaches the definition's m_viplevel, or when the definition
	/// has m_type 3 or m_iD 27. A null activity or a null definition gives false.
	/// </summary>
	public bool VipLevleLimit(ActivityDataBase data)
	{
		if(data!=null && data.activiDef!=null && SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.VipLevel >= data.activiDef.m_viplevel)
		{
			return true;
		}

		if(data!=null && data.activiDef!=null)
		{
			if(data.activiDef.m_type == 3  || data.activiDef.m_iD==27)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Same rule as the overload above, applied directly to a definition. A null definition gives
	/// false.
	/// </summary>
	public bool VipLevleLimit(ActivityDef data)
	{
		if(data!=null && SingleInstance.SingleInstance<GameGlobalData>.instance.playerData.VipLevel >= data.m_viplevel)
		{
			return true;
		}
		
		if(data!=null)
		{
			if(data.m_type == 3 || data.m_iD==27)
			{
				return true;
			}
		}
		return false;
	}

    /// <summary>
    /// Returns null for an unknown id, so every caller below checks for null before use.
    /// </summary>
    public ActivityDataBase GetActivity(int activityId)
    {
        if (!m_activity.ContainsKey(activityId))
        {
            return null;
        }
        return m_activity[activityId];
    }

    /// <summary>
    /// Looks up by type through m_temp, which holds one activity per type. Callers cast the result
    /// with as, so a type mapped to another class also yields null.
    /// </summary>
    public ActivityDataBase GetActivity(Activity_Type type)
    {
        if(!m_temp.ContainsKey(type))
        {
            return null;
        }
        return m_temp[type];
    }

    /// <summary>
    /// Only reward activities can change prize state. Any other id, known or not, is only logged.
    /// </summary>
    public void ChangeState(int activityId, int prizeIndex, ActivityPrizeState_Type prizeState)
    {
        RewardActivityDataBase data = GetActivity(activityId) as RewardActivityDataBase;
        if (data != null)
        {
            data.RewardStateChange(prizeIndex, prizeState);
        }
        else
        {
            DebugHelper.Log(DebugTypeEnum.Activity, string.Format("ChangeState: id={0} prizeIndex={1} state={2}",activityId,prizeIndex,prizeState), true);
        }
    }

    public void SetOpenServerTime(int openServerTime)
    {
        // Rebuilding here replaces every activity object. Prize states, totals and open or close
        // windows set earlier are dropped, so server state has to be applied after this call.
        AddAllAcitvity();

        m_openServerTime = openServerTime;
    }

    /// <summary>
    /// Stores the reported online time together with the current server time, which the onlineTime
    /// getter uses as its base.
    /// </summary>
    public void SetOnlineTime(int onlineTime)
    {
        m_onlineTime = onlineTime;
        m_onlineSetTime = Helpers.serverTime;
    }

    /// <summary>
    /// Type 1 opens the listed activities, type 2 closes them, and any other type is ignored. Ids
    /// that match no built activity are skipped.
    /// </summary>
    public void SetActivity(gs2c_active_info activity)
    {
        ActivityDataBase data = null;

        if(activity.type==1)
        {
            for(int i=0;i<activity.ids.Count;i++)
            {
                if(m_activity.ContainsKey(activity.ids[i].id))
                {
                    data = m_activity[activity.ids[i].id];
                    data.WillOpen(activity.ids[i].start_time,activity.ids[i].end_time);
                    // A positive extendshowtime gets a second WillOpen call after the start/end
                    // window has been set.
                    if(activity.ids[i].extendshowtime > 0)
                    {
                        data.WillOpen(activity.ids[i].extendshowtime);
                    }
                }
            }
        }
        else if(activity.type==2)
        {
            for (int i = 0; i < activity.ids.Count; i++)
            {
                if (m_activity.ContainsKey(activity.ids[i].id))
                {
                    data = m_activity[activity.ids[i].id];
                    data.Close();
                }
            }
        }
    }

    /// <summary>
    /// The tab and type are stored before the panel opens, so the panel can read them through
    /// tabType and type. A null activity opens nothing and leaves both unchanged.
    /// </summary>
    public void SkipToDailyActivity(ActivityDataBase data)
    {
        if (data != null)
        {
            m_tabType = data.tabType;
            m_type = data.type;

            SingleInstance.SingleInstance<UIManager>.instance.Open<UIDailyActivity,UIMain>(false, false, PanelShowStyle.CenterScaleBigNomal);
        }
    }

    public void SkipToRewardActivity(ActivityDataBase data)
    {
        if (data != null)
        {
            m_tabType = data.tabType;
            m_type = data.type;

            SingleInstance.SingleInstance<UIManager>.instance.Open<UIRewardActivity,UIMain>(false, false, PanelShowStyle.CenterScaleBigNomal);
        }
    }

    /// <summary>
    /// Sets only the tab. The stored type keeps whatever value an earlier Skip call left.
    /// </summary>
    public void OpenRewardActivity()
    {
        m_tabType = ActivityTab_Type.RewardActivity;
        SingleInstance.SingleInstance<UIManager>.instance.Open<UIRewardActivity,UIMain>(false, false, PanelShowStyle.CenterScaleBigNomal);
    }
    
    /// <summary>
    /// Opens the same reward panel as OpenRewardActivity, told apart only by the stored tab.
    /// </summary>
    public void OpenLimitTimeActivity()
    {
        m_tabType = ActivityTab_Type.LimitTimeActivity;
        SingleInstance.SingleInstance<UIManager>.instance.Open<UIRewardActivity,UIMain>(false, false, PanelShowStyle.CenterScaleBigNomal);
    }
    
    /// <summary>
    /// m_giftType is updated even when no activity of that type exists. In that case
    /// SkipToRewardActivity gets null and opens nothing.
    /// </summary>
    public void SkipToGiftActivity(Activity_Type giftType)
    {
        m_giftType = giftType;
        SkipToRewardActivity(GetActivity(m_giftType));
    }

    /// <summary>
    /// Schedules four updates at increasing delays, 0.1, 0.3, 0.5 and 0.7 in TimeTaskManager units.
    /// The level is captured by the lambdas, but the VIP level for the growth fund is read only
    /// when the third task runs.
    /// </summary>
    public void CheckByUpgrade(int level)
    {
        SingleInstance.SingleInstance<TimeTaskManager>.instance.AddTask((o) =>
        {
            SetUpgradeLevelState(level);
        }, 0.1f);
        SingleInstance.SingleInstance<TimeTaskManager>.instance.AddTask((o) =>
        {
            SetLevelGiftState(level);
        }, 0.3f);
        SingleInstance.SingleInstance<TimeTaskManager>.instance.AddTask((o) =>
        {
            SetGrowthFundState(Helpers.playerData.VipLevel, level);
        }, 0.5f);
        
        SingleInstance.SingleInstance<TimeTaskManager>.instance.AddTask((o) =>
        {
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SevenDaysShopLevelVipChange);
        }, 0.7f);
    }

    public void CheckByFighting(int fight)
    {
        SetFightingState(fight);
    }

    /// <summary>
    /// Wing progress is measured by the quality of the wing definition. An id with no definition
    /// changes nothing.
    /// </summary>
    public void CheckByWing(int wing)
    {
        WingDef data = SingleInstance.SingleInstance<WingDefManager>.instance.GetDataByID(wing);
        if(data!=null)
        {
            SetWingState(data.m_quality);
        }
    }

    /// <summary>
    /// Updates exchange prizes for the changed item first, then tells several UI and task listeners
    /// about the item.
    /// </summary>
    public void CheckByItem(int itemId,int number)
    {
        SetExchangeState(itemId, number);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ShoeRef, itemId);
        SingleInstance.SingleInstance<UITaskBroadcastEvent>.instance.OnEvent(TaskBroadcast.Offer_Spend, itemId);
        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.EquipRecostRefItem, itemId);

        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Guild_CreateItem_Ref);
    }

    /// <summary>
    /// VIP affects both the discount prizes and the growth fund. The fund is re-evaluated with the
    /// player's current level.
    /// </summary>
    public void CheckByVip(int vip)
    {        
        SetVipDiscountState(vip);
        
        SetGrowthFundState(vip, Helpers.playerData.m_info.m_level);

        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ActivityVipChange,vip);

        SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.SevenDaysShopLevelVipChange);
    }

    /// <summary>
    /// Each payment total only moves prizes while its activity is in the Open state. A missing
    /// activity is skipped.
    /// </summary>
    public void CheckByTotalPaycheck(int number)
    {
        ActivityDataBase data = GetActivity(Activity_Type.TotalPaycheck);
        if (data != null)
        {
            if (data.state == ActivityState_Type.Open)
                SetTotalPaycheckState(number);
        }

        data = GetActivity(Activity_Type.DailyTotalPaycheck);
        if (data != null)
        {
            if (data.state == ActivityState_Type.Open)
            {
				SetDailyTotalPaycheckState(number);
            }
        }
    }

    /// <summary>
    /// Bit i+1 of state makes prize i+1 Can, and a clear bit makes it Not, even if it was Yet.
    /// loginNum becomes the highest set prize index. For example, state 10 (binary 1010) makes
    /// prizes 1 and 3 Can, prize 2 Not, and sets loginNum to 3. If no bit is set, loginNum keeps
    /// its old value.
    /// </summary>
    public void SetNewServiceState(int state)
    {
        NewServiceLoginActivityData data = GetActivity(Activity_Type.NewServiceLogin) as NewServiceLoginActivityData;
        if (data != null)
        {
            for(int i=0;i<data.prize.Count;i++)
                data.RewardStateChange(i+1, (int)(state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Can : ActivityPrizeState_Type.Not);

            // Walking upward means the last matching bit, that is the highest index, wins.
            for(int i=0;i<data.prize.Count;i++)
            {
                if((state & (int)Math.Pow(2,(i+1))) ==(int)Math.Pow(2,(i+1)))
                {
                    data.loginNum = i + 1;
                }
            }
        }
    }

    /// <summary>
    /// Sets prize i+1 to Yet when bit i+1 is set, and otherwise writes back its current state.
    /// SetNewServiceState rewrites every prize, so this overlay keeps its Yet marks only if it runs
    /// after that call.
    /// </summary>
    public void SetNewServicePrizeState(int state)
    {
        RewardActivityDataBase data = GetActivity(Activity_Type.NewServiceLogin) as RewardActivityDataBase;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Promotes a prize from Not to Can once the level reaches its condition, and never moves a
    /// prize back. For example, conditions 10, 20 and 30 at level 25 make prizes 1 and 2 Can.
    /// Hidden or completed activities are left alone.
    /// </summary>
    private void SetUpgradeLevelState(int level)
    {
        UpgradeLevelActivityData data = GetActivity(Activity_Type.UpgradeLevel) as UpgradeLevelActivityData;
        if (data != null)
        {
            if (data.isShow)
            {
                if(!data.complete)
                {
                    for (int index = 0; index < data.prize.Count; index++)
                    {
                        if (data.prize[index].prizeState == ActivityPrizeState_Type.Not)
                        {
                            if (data.prize[index].condition <= level)
                            {
                                data.RewardStateChange(data.prize[index].prizeIndex, ActivityPrizeState_Type.Can);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Yet overlay: bit i+1 set marks prize i+1 as Yet. A clear bit rewrites the prize's present
    /// state, so it stays unchanged.
    /// </summary>
    public void SetUpgradeLevelPrizeState(int state)
    {
        UpgradeLevelActivityData data = GetActivity(Activity_Type.UpgradeLevel) as UpgradeLevelActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i+1,(state & (int)Math.Pow(2,(i+1))) == (int)Math.Pow(2, (i + 1))? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i+1).prizeState);
        }
    }

    /// <summary>
    /// Online timing is refreshed before the Yet overlay is applied.
    /// </summary>
    public void SetOnlinePrizeState(int state)
    {
        OnlineActivityData data = GetActivity(Activity_Type.Online) as OnlineActivityData;
        if (data != null)
        {
            data.OpenTimeUpdate();
            data.UpdateOnlineTime();
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i+1,(state & (int)Math.Pow(2,(i+1))) == (int)Math.Pow(2,(i+1))? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i+1).prizeState);
        }
    }
    
    /// <summary>
    /// Restarts the online counter at zero from the current server time, then resets the activity's
    /// timing and prize state.
    /// </summary>
    public void ResetOnline()
    {
        OnlineActivityData data = GetActivity(Activity_Type.Online) as OnlineActivityData;
        if (data != null)
        {
			SetOnlineTime(0);
            data.OpenTimeUpdate();
            data.ResetState();
			DebugHelper.Log(DebugTypeEnum.Activity, "重置在线奖励", true);
        }
    }

    /// <summary>
    /// Each activity is destroyed before the singleton itself.
    /// </summary>
    public void OnDestroy()
    {
        foreach (ActivityDataBase data in m_activity.Values)
        {
            data.OnDestroy();
        }

        Destroy();
    }

    /// <summary>
    /// Unlike the level rule, this recomputes both ways. Every prize that is not Yet becomes Not
    /// when its condition exceeds the fighting value and Can otherwise, so a lower value can take a
    /// prize back to Not.
    /// </summary>
    private void SetFightingState(int fighting)
    {
        FightingActivityData data = GetActivity(Activity_Type.Fighting) as FightingActivityData;
        if (data != null)
        {
            if (data.isShow)
            {
                if (!data.complete)
                {
                    for (int index = 0; index < data.prize.Count; index++)
                    {
                        if (data.prize[index].prizeState != ActivityPrizeState_Type.Yet)
                        {
                            data.RewardStateChange(data.prize[index].prizeIndex, data.prize[index].condition > fighting ? ActivityPrizeState_Type.Not : ActivityPrizeState_Type.Can);
                        }
                    }
                }
            }
        }
    }

    public void SetFightingPrizeState(int state)
    {
        FightingActivityData data = GetActivity(Activity_Type.Fighting) as FightingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Same one-way Not to Can promotion as the level rule, comparing each condition with the wing
    /// quality.
    /// </summary>
    private void SetWingState(int wing)
    {
        WingActivityData data = GetActivity(Activity_Type.Wing) as WingActivityData;
        if (data != null)
        {
            if (data.isShow)
            {
                if (!data.complete)
                {
                    for (int index = 0; index < data.prize.Count; index++)
                    {
                        if (data.prize[index].prizeState == ActivityPrizeState_Type.Not)
                        {
                            if (data.prize[index].condition <= wing)
                            {
                                data.RewardStateChange(data.prize[index].prizeIndex, ActivityPrizeState_Type.Can);
                            }
                        }
                    }
                }
            }
        }
    }

    public void SetWingPrizeState(int state)
    {
        WingActivityData data = GetActivity(Activity_Type.Wing) as WingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Stores the login count and promotes Not prizes whose condition it meets. There is no isShow
    /// or complete check here, unlike the level and wing rules.
    /// </summary>
    public void SetLoginGiftState(int loginNum)
    {
        LoginGiftActivityData data = GetActivity(Activity_Type.LoginGift) as LoginGiftActivityData;
        if (data != null)
        {
            data.loginNum = loginNum;
            for (int index = 0; index < data.prize.Count; index++)
            {
                if (data.prize[index].prizeState == ActivityPrizeState_Type.Not)
                {
                    if (data.prize[index].condition <= loginNum)
                    {
                        data.RewardStateChange(data.prize[index].prizeIndex, ActivityPrizeState_Type.Can);
                    }
                }
            }
        }
    }

    public void SetLoginGiftPrizeState(int state)
    {
        LoginGiftActivityData data = GetActivity(Activity_Type.LoginGift) as LoginGiftActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    private void SetLevelGiftState(int level)
    {
    }

    public void SetLevelGiftPrizeState(int state)
    {
    }

    /// <summary>
    /// Bit i+1 set makes prize i+1 Can, and a clear bit makes it Not. Every prize is overwritten,
    /// including any already Yet.
    /// </summary>
    public void SetSinglePaycheckState(int state)
    {
        SinglePaycheckActivityData data = GetActivity(Activity_Type.SinglePaycheck) as SinglePaycheckActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Can : ActivityPrizeState_Type.Not);
        }
    }

    public void SetSinglePaycheckPrizeState(int state)
    {
        SinglePaycheckActivityData data = GetActivity(Activity_Type.SinglePaycheck) as SinglePaycheckActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Stores the running payment total, then promotes Not prizes whose condition is at or below
    /// it.
    /// </summary>
    public void SetTotalPaycheckState(int number)
    {
        TotalPaycheckActivityData data = GetActivity(Activity_Type.TotalPaycheck) as TotalPaycheckActivityData;
        if (data != null)
        {
            data.totalPaycheckNum = number;
            for (int index = 0; index < data.prize.Count; index++)
            {
                if (data.prize[index].prizeState == ActivityPrizeState_Type.Not)
                {
                    if (data.prize[index].condition <= number)
                    {
                        data.RewardStateChange(data.prize[index].prizeIndex, ActivityPrizeState_Type.Can);
                    }
                }
            }
        }
    }

    public void SetTotalPaycheckPrizeState(int state)
    {
        TotalPaycheckActivityData data = GetActivity(Activity_Type.TotalPaycheck) as TotalPaycheckActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Stores the running spend total, then promotes Not prizes whose condition is at or below it.
    /// </summary>
    public void SetTotalExpendState(int number)
    {
        TotalExpendActivityData data = GetActivity(Activity_Type.TotalExpend) as TotalExpendActivityData;
        if (data != null)
        {
            data.totalExpendNum = number;
            for (int index = 0; index < data.prize.Count; index++)
            {
                if (data.prize[index].prizeState == ActivityPrizeState_Type.Not)
                {
                    if (data.prize[index].condition <= number)
                    {
                        data.RewardStateChange(data.prize[index].prizeIndex, ActivityPrizeState_Type.Can);
                    }
                }
            }
        }
    }

    public void SetTotalExpendPrizeState(int state)
    {
        TotalExpendActivityData data = GetActivity(Activity_Type.TotalExpend) as TotalExpendActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Only stores the message. SetTitlePrizeState reads it later.
    /// </summary>
    public void SetTitleState(gs2c_open_title msg)
    {
        m_title = msg;
    }

    /// <summary>
    /// Looks up the prize tied to the granted title id and promotes it from Not to Can. An unknown
    /// title or a prize in any other state is left alone.
    /// </summary>
    public void SetTitleState(gs2c_get_title msg)
    {
        TitleActivityData data = GetActivity(Activity_Type.Title) as TitleActivityData;
        if (data != null)
        {
            PrizeData prizeData = data.Get(msg.title_id);
            if (prizeData != null && prizeData.prizeState == ActivityPrizeState_Type.Not)
            {
                data.RewardStateChange(prizeData.prizeIndex,ActivityPrizeState_Type.Can);
            }
        }
    }

    /// <summary>
    /// Titles in the stored list with value -1 or state 1 are first promoted from Not to Can. The
    /// Yet bits are overlaid after that, so a prize that is both claimable and claimed ends up Yet.
    /// </summary>
    public void SetTitlePrizeState(int state)
    {
        TitleActivityData data = GetActivity(Activity_Type.Title) as TitleActivityData;
        if (data != null)
        {
            if(m_title!=null)
            {
                for (int i = 0; i < m_title.title_list.Count; i++)
                {
                    if (m_title.title_list[i].value == -1 || m_title.title_list[i].state == 1)
                    {
                        PrizeData prizeData = data.Get(m_title.title_list[i].id);
                        if (prizeData != null && prizeData.prizeState == ActivityPrizeState_Type.Not)
                        {
                            data.RewardStateChange(prizeData.prizeIndex, ActivityPrizeState_Type.Can);
                        }
                    }
                }
            }

            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Each card id uses two bits. Bit 2*(id-1) says the card is held, and bit 2*(id-1)+1 set means
    /// get stays false. For example, id 2 reads bits 2 and 3: state 4 gives held and get true,
    /// state 12 gives held and get false. A card that is not held always gets false.
    /// </summary>
    public void SetPointCardPrizeState(int state)
    {
        for(int id=1;id<7;id++)
        {
            bool get = false;
            bool had = (state & (int)Math.Pow(2, (id - 1) * 2)) == (int)Math.Pow(2, (id - 1) * 2);
            if (had)
            {
                get = (state & (int) Math.Pow(2, (id - 1) * 2 + 1)) == (int) Math.Pow(2, (id - 1) * 2 + 1);
                get = get ? false : true;
            }
            PointCardActivityDataBase cardData = null;
            // Ids 1 and 2 are the two cards of the month-card activity, and id 3 is the year card.
            // An update is applied and announced only when the matching isBuy flag is set.
            switch (id)
            {
                case 1:
                    cardData = GetActivity(Activity_Type.MonthCard) as PointCardActivityDataBase;
                    if (cardData != null)
                    {
                        if(cardData.isBuy)
                        {
                            cardData.SetReceiveState(cardData.cardType, get);
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PointCardChange, cardData.cardType);
                        }
                    }
                    break;
                case 2:
                    cardData = GetActivity(Activity_Type.MonthCard) as PointCardActivityDataBase;
                    if (cardData != null)
                    {
                        if(cardData.isBuy2)
                        {
                            cardData.SetReceiveState(cardData.cardType2, get);
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PointCardChange, cardData.cardType2);
                        }
                    }
                    break;
                case 3:
                    cardData = GetActivity(Activity_Type.YearCard) as PointCardActivityDataBase;
                    if (cardData != null)
                    {
                        if(cardData.isBuy)
                        {
                            cardData.SetReceiveState(cardData.cardType, get);
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PointCardChange, cardData.cardType);
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Bit i+1 decides Can or Not for prize i+1, but prizes already Yet are skipped, unlike the
    /// single-payment rule.
    /// </summary>
    public void SetDailyPaycheckState(int state)
    {
        DailyPaycheckActivityData data = GetActivity(Activity_Type.DailyPaycheck) as DailyPaycheckActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
            {
                if(data.GetActivityPrizeData(i + 1).prizeState != ActivityPrizeState_Type.Yet)
                {
                    data.RewardStateChange(i + 1, (state & (int) Math.Pow(2, (i + 1))) == (int) Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Can : ActivityPrizeState_Type.Not);
                }
            }
        }
    }

    public void SetDailyPaycheckPrizeState(int state)
    {
        DailyPaycheckActivityData data = GetActivity(Activity_Type.DailyPaycheck) as DailyPaycheckActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int) Math.Pow(2, (i + 1))) == (int) Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Stores the day's spend, then promotes Not prizes whose condition is at or below it.
    /// </summary>
    public void SetDailyExpendState(int number)
    {
        DailyExpendActivityData data = GetActivity(Activity_Type.DailyExpend) as DailyExpendActivityData;
        if (data != null)
        {
            data.dailyExpendNum = number;
            for (int index = 0; index < data.prize.Count; index++)
            {
                if (data.prize[index].prizeState == ActivityPrizeState_Type.Not)
                {
                    if (data.prize[index].condition <= number)
                    {
                        data.RewardStateChange(data.prize[index].prizeIndex, ActivityPrizeState_Type.Can);
                    }
                }
            }
        }
    }

    public void SetDailyExpendPrizeState(int state)
    {
        DailyExpendActivityData data = GetActivity(Activity_Type.DailyExpend) as DailyExpendActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Stores the day's payment total, then promotes Not prizes whose condition is at or below it.
    /// </summary>
    public void SetDailyTotalPaycheckState(int number)
    {
        DailyTotalPaycheckActivityData data = GetActivity(Activity_Type.DailyTotalPaycheck) as DailyTotalPaycheckActivityData;
        if (data != null)
        {
            data.totalPaycheckNum = number;
            for (int index = 0; index < data.prize.Count; index++)
            {
                if (data.prize[index].prizeState == ActivityPrizeState_Type.Not)
                {
                    if (data.prize[index].condition <= number)
                    {
                        data.RewardStateChange(data.prize[index].prizeIndex, ActivityPrizeState_Type.Can);
                    }
                }
            }
        }
    }

    public void SetDailyTotalPaycheckPrizeState(int state)
    {
        DailyTotalPaycheckActivityData data = GetActivity(Activity_Type.DailyTotalPaycheck) as DailyTotalPaycheckActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// One count feeds two activities. The turntable stores it and raises a UI event, and the count
    /// activity stores it and promotes Not prizes whose condition is met. Either activity may be
    /// missing on its own.
    /// </summary>
    public void SetTurntableCountState(int number)
    {
        TurntableActivityData data = GetActivity(Activity_Type.Turntable) as TurntableActivityData;
        if (data != null)
        {
            data.count = number;
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TurntableCountOrRankingChange);
        }
        TurntableCountActivityData data1 = GetActivity(Activity_Type.TurntableCount) as TurntableCountActivityData;   
        if (data1 != null)
        {
            data1.count = number;
            for (int index = 0; index < data1.prize.Count; index++)
            {
                if (data1.prize[index].prizeState == ActivityPrizeState_Type.Not)
                {
                    if (data1.prize[index].condition <= number)
                    {
                        data1.RewardStateChange(data1.prize[index].prizeIndex, ActivityPrizeState_Type.Can);
                    }
                }
            }
        }
    }

    public void SetTurntableCountPrizeState(int state)
    {
        TurntableCountActivityData data = GetActivity(Activity_Type.TurntableCount) as TurntableCountActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    public void SetTurntableRankingState(int state)
    {
        TurntableRankingActivityData data = GetActivity(Activity_Type.TurntableRanking) as TurntableRankingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Can : ActivityPrizeState_Type.Not);
        }
    }

    public void SetTurntableRankingPrizeState(int state)
    {
        TurntableRankingActivityData data = GetActivity(Activity_Type.TurntableRanking) as TurntableRankingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// UpdateNumber reports whether a prize's item count changed. Only those prizes get their state
    /// recomputed from isCanGet, with Yet kept. StateChange runs at most once, after the loop, and
    /// only if some prize changed.
    /// </summary>
    private void SetExchangeState(int itemId, int number)
    {
        ExchangeActivityData data = GetActivity(Activity_Type.Exchange) as ExchangeActivityData;
        if (data != null)
        {
            if (data.isShow)
            {
                bool stateChange = false;
                for (int i = 0; i < data.prize.Count; i++)
                {
                    ExchangePrizeData prizeData = data.GetActivityPrizeData(i + 1) as ExchangePrizeData;
                    if (prizeData.UpdateNumber(itemId, number))
                    {
                        if (prizeData.prizeState != ActivityPrizeState_Type.Yet)
                        {
                            prizeData.prizeState = prizeData.isCanGet ? ActivityPrizeState_Type.Can : ActivityPrizeState_Type.Not;
                        }
                        stateChange = true;
                    }
                }

                if (stateChange)
                {
                    data.StateChange();
                }
            }
        }
    }

    /// <summary>
    /// Ranking prizes: bit i+1 set makes prize i+1 Can, and a clear bit makes it Not, overwriting
    /// any Yet.
    /// </summary>
    public void SetLevelRankingState(int state)
    {
        LevelRankingActivityData data = GetActivity(Activity_Type.LevelRanking) as LevelRankingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Can : ActivityPrizeState_Type.Not);
        }
    }

    public void SetLevelRankingPrizeState(int state)
    {
        LevelRankingActivityData data = GetActivity(Activity_Type.LevelRanking) as LevelRankingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Same bit-to-Can/Not mapping as the level ranking.
    /// </summary>
    public void SetFightingRankingState(int state)
    {
        FightingRankingActivityData data = GetActivity(Activity_Type.FightingRanking) as FightingRankingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Can : ActivityPrizeState_Type.Not);
        }
    }

    public void SetFightingRankingPrizeState(int state)
    {
        FightingRankingActivityData data = GetActivity(Activity_Type.FightingRanking) as FightingRankingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Same bit-to-Can/Not mapping as the level ranking.
    /// </summary>
    public void SetFactionRankingState(int state)
    {
        FactionRankingActivityData data = GetActivity(Activity_Type.FactionRanking) as FactionRankingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Can : ActivityPrizeState_Type.Not);
        }
    }

    public void SetFactionRankingPrizeState(int state)
    {
        FactionRankingActivityData data = GetActivity(Activity_Type.FactionRanking) as FactionRankingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Same bit-to-Can/Not mapping as the level ranking.
    /// </summary>
    public void SetWingRankingState(int state)
    {
        WingRankingActivityData data = GetActivity(Activity_Type.WingRanking) as WingRankingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Can : ActivityPrizeState_Type.Not);
        }
    }

    public void SetWingRankingPrizeState(int state)
    {
        WingRankingActivityData data = GetActivity(Activity_Type.WingRanking) as WingRankingActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }

    /// <summary>
    /// Prizes not yet Yet become Can once the VIP level reaches their condition, and Not otherwise.
    /// </summary>
    public void SetVipDiscountState(int vip)
    {
        VipDiscountActivityData data = GetActivity(Activity_Type.VipDiscount) as VipDiscountActivityData;
        if(data!=null)
        {
            for(int i=0;i<data.prize.Count;i++)
            {
                PrizeData prizeData = data.GetActivityPrizeData(i + 1);
                if(prizeData.prizeState!=ActivityPrizeState_Type.Yet)
                {
                    data.RewardStateChange(i+1, prizeData.condition > vip? ActivityPrizeState_Type.Not : ActivityPrizeState_Type.Can);
                }
            }
        }
    }

    /// <summary>
    /// Fully recomputes every prize from the player's current VIP level. A prize whose condition is
    /// above the VIP level is Not even when its bit is set. Otherwise the bit gives Yet and a clear
    /// bit gives Can. For example, condition 5 at VIP 3 gives Not.
    /// </summary>
    public void SetVipDiscountPrizeState(int state)
    {
        VipDiscountActivityData data = GetActivity(Activity_Type.VipDiscount) as VipDiscountActivityData;                     
        int vip = Helpers.playerData.VipLevel;
        if(data!=null)
        {
            for (int i = 0; i < data.prize.Count; i++)
            {
                PrizeData prizeData = data.GetActivityPrizeData(i + 1);
                data.RewardStateChange(i + 1, prizeData.condition > vip ? ActivityPrizeState_Type.Not : (int)(state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : ActivityPrizeState_Type.Can);
            }
        }
    }

    /// <summary>
    /// state 1 means bought, and any other value means not bought. If the re-evaluation reports no
    /// change, ActivityVipChange is raised so listeners still receive an event.
    /// </summary>
    public void SetGrowthFundIsBuy(int state)
    {
        GrowthFundActivityData data = GetActivity(Activity_Type.GrowthFund) as GrowthFundActivityData;
        if (data != null)
        {
            data.isBuy = state == 1;
            if (!SetGrowthFundState(Helpers.playerData.VipLevel, Helpers.playerData.m_info.m_level))
            {
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ActivityVipChange, Helpers.playerData.VipLevel);
            }
        }
    }

    /// <summary>
    /// Runs only when the fund is bought and the VIP level reaches the fund's vipLevel. Prizes not
    /// yet Yet become Can when the level reaches their condition. Each change passes false as the
    /// third argument, and one ActivityRewardStateChange event follows if any state read before and
    /// after differed. Returns whether anything changed, which is false when skipped.
    /// </summary>
    public bool SetGrowthFundState(int vip, int level)
    {
        bool stateChange = false;
        GrowthFundActivityData data = GetActivity(Activity_Type.GrowthFund) as GrowthFundActivityData;
        if (data != null)
        {
            if (data.vipLevel <= vip && data.isBuy)
            {
                for (int i = 0; i < data.prize.Count; i++)
                {
                    PrizeData prizeData = data.GetActivityPrizeData(i + 1);
                    ActivityPrizeState_Type lastState = prizeData.prizeState;
                    if (prizeData.prizeState != ActivityPrizeState_Type.Yet)
                    {
                        data.RewardStateChange(i + 1, prizeData.condition > level ? ActivityPrizeState_Type.Not : ActivityPrizeState_Type.Can, false);
                    }
                    stateChange = lastState == prizeData.prizeState ? stateChange : true;
                }

                if (stateChange)
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ActivityRewardStateChange, data.id);
                }
            }
        }
        return stateChange;
    }

    /// <summary>
    /// Requires only that the fund is bought. The VIP level is not checked here. With the player's
    /// current level, a condition above the level gives Not; otherwise bit i+1 gives Yet, and a
    /// clear bit gives Can. One event is raised after the loop if any prize changed.
    /// </summary>
    public void SetGrowthFundtPrizeState(int state)
    {
        GrowthFundActivityData data = GetActivity(Activity_Type.GrowthFund) as GrowthFundActivityData;
        if (data != null)
        {
            if (data.isBuy)
            {
                int level = Helpers.playerData.m_info.m_level;
                bool stateChange = false;
                for (int i = 0; i < data.prize.Count; i++)
                {
                    PrizeData prizeData = data.GetActivityPrizeData(i + 1);
                    ActivityPrizeState_Type lastState = prizeData.prizeState;
                    data.RewardStateChange(i + 1, prizeData.condition > level ? ActivityPrizeState_Type.Not : (int)(state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : ActivityPrizeState_Type.Can, false);
                    stateChange = lastState == prizeData.prizeState ? stateChange : true;
                }

                if (stateChange)
                {
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.ActivityRewardStateChange, data.id);
                }
            }
        }
    }

    /// <summary>
    /// state 1 blocks the reward, and every other value allows it.
    /// </summary>
    public void SetLotteryPrizeState(int state)
    {
        LotteryActivityData data = GetActivity(Activity_Type.Lottery) as LotteryActivityData;

        if (data != null)
        {
            data.canReceiveReward = state != 1;
        }
    }

    /// <summary>
    /// Ascending order, used by GetTabActivity.
    /// </summary>
    public static int Comparison(ActivityDataBase activity1,ActivityDataBase activity2)
    {
        return activity1.order.CompareTo(activity2.order);
    }

    /// <summary>
    /// Yet overlay for the every-day bag: bit i+1 set marks prize i+1 as Yet, and other prizes keep
    /// their state.
    /// </summary>
    public void EveryDataPrizeState(int state)
    {
        EveryDayActivityData data = GetActivity(Activity_Type.EveryDayBag) as EveryDayActivityData;
        if (data != null)
        {
            for (int i = 0; i < data.prize.Count; i++)
                data.RewardStateChange(i + 1, (state & (int)Math.Pow(2, (i + 1))) == (int)Math.Pow(2, (i + 1)) ? ActivityPrizeState_Type.Yet : (ActivityPrizeState_Type)data.GetActivityPrizeData(i + 1).prizeState);
        }
    }
    
    /// <summary>
    /// Decides whether an icon is unlocked. A missing icon config logs an error and returns true.
    /// An open task id of -1 returns true. A missing task definition returns false. Otherwise the
    /// result is whether that task is complete.
    /// </summary>
    public bool JudgeSimpleActive(int ShowIconID)
    {
        bool Flag = false;
        ShowIconDef showIcon = SingleInstance.SingleInstance<ShowIconDefManager>.Instance.GetDataByID(ShowIconID);
        if (showIcon == null)
        {
            Debug.LogError("ShowIcon 配置表没有ID为 :" + ShowIconID + " 的字段");
            Flag = true;
            return Flag;
        }

        if (showIcon.m_open_taskid == -1)
        {
            return true;
        }
        
        TaskDef task = SingleInstance.SingleInstance<TaskDefManager>.Instance.GetDataByID(showIcon.m_open_taskid);
        if (task == null)
            return false;
        
        int taskId = task.m_id;
        if (SingleInstance.SingleInstance<TaskManager>.Instance.IsCompleteTask(taskId))
        {
            Flag = true;
        }
        
        return Flag;
    }
}
