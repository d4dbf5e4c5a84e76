/*
 * Root of the recharge-ranking panel. Awake hooks the reward list and the ranking list to their
 * UIEventManager events, and OnDestroy removes them. Each OnEnable reads the RechargeRanking
 * activity and the manager's own spend, fills the labels, and starts a one-second countdown. It
 * then raises the events that make both lists redraw.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityCommon;

/// <summary>
/// 充值排行.
/// 功能:管理充值排行所有内容.
/// </summary>
public class RechargeRanking : MonoBehaviour
{
    [SerializeField]
    private UILabel m_countTime;            //倒计时.
    [SerializeField]
    private UILabel m_activityTime;         //活动时间.
    [SerializeField]
    private UILabel m_activityDes;          //活动描述.
    [SerializeField]
    private UILabel m_curChargeNum;         //当前充值数量.
    [SerializeField]
    private UILabel m_condiction;           //活动条件.
    [SerializeField]
    private UILabel m_timeLabel;            //倒计时显示名.
    [SerializeField]
    private UILabel m_tilleLabel;           //标题.

    [SerializeField]
    private RechargeRankingList m_rankingList;  //上榜列表.
    [SerializeField]
    private PrizeList m_paizeList;              //奖励列表.

    private RechargeRankingActivityData m_data;      //活动的数据.
    
    //关闭.
    public void BackBtnCallBack()
    {
        SingleInstance<UIManager>.instance.CloseUI<UIRechargeRanking>(PanelShowStyle.Nomal);
    }

    /// <summary>
    /// 添加回调.
    /// </summary>
    private void Awake()
    {
        // These are registered in Awake, which Unity runs before OnEnable. So the events raised at
        // the end of OnEnable already have listeners the first time the panel opens.
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.RechargeRankingRewardShow, m_paizeList.RankingReward);
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.RechargeRankingListRefresh, m_rankingList.RefreshRanking);
        // The int carries an activity id, and PrizeList.StateChange ignores ids other than its
        // own.
        SingleInstance<UIEventManager>.instance.AddEvent<int>(UIEventEnum.RechargeRankingRewardStateChange, m_paizeList.StateChange);
    }

    /// <summary>
    /// 开始.
    /// </summary>
    private void Start()
    {
        StartCoroutine(ReadText());
    }

    /// <summary>
    /// 销毁.
    /// </summary>
    void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.RechargeRankingRewardShow, m_paizeList.RankingReward);
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.RechargeRankingListRefresh, m_rankingList.RefreshRanking);
        SingleInstance<UIEventManager>.instance.RemoveEvent<int>(UIEventEnum.RechargeRankingRewardStateChange, m_paizeList.StateChange);
    }

    //读取多语言
    private IEnumerator ReadText()
    {
        // Waits until the end of the frame, then sets the title from the language table again,
        // after the copy set in OnEnable.
        yield return new WaitForEndOfFrame();
        m_tilleLabel.text = SingleInstance<LanguageManager>.Instance.GetValueById(60100053);
    }

    /// <summary>
    /// 打开界面.
    /// </summary>
    private void OnEnable()
    {
        m_tilleLabel.text = SingleInstance<LanguageManager>.Instance.GetValueById(60100053);
        m_data = SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.RechargeRanking) as RechargeRankingActivityData;
        // m_myMoney is shown even when the activity is missing; RechargeRankingActivityData.Close
        // resets it to 0.
        m_curChargeNum.text = string.Format(Helpers.Language(80000074), SingleInstance<RechargeRankingManager>.instance.m_myMoney);
        if (m_data != null)
        {
            m_activityDes.text = m_data.content;

            m_condiction.text = string.Format(Helpers.Language(80000075), m_data.args);

            m_activityTime.text = m_data.activityTime;
            // There are two phases. While endTime is ahead, the countdown runs to endTime. Once it
            // has passed, the label switches and the countdown runs to acquireTime. Example:
            // endTime 1000, server time 1200 and acquireTime 1500 give a 300-second countdown.
            if (m_data.endTime - Helpers.serverTime <= 0)
            {
                m_timeLabel.text = Helpers.Language(904034);
                TimeEvent smart = MonoSingleInstanceDontDestroy<SmartTimer>.instance.Subscribe(m_data.acquireTime - Helpers.serverTime, false);
                smart.SetIntervalTime(1).OnUpdate((x) =>
                {
                    // Unity's object test skips the update once the label has been destroyed while
                    // the SmartTimer singleton still ticks.
                    if (m_countTime)
                        m_countTime.text = TimeUtility.TimeToChineseString(x.surplusTimeRound);
                }).Start();
            }
            else
            {
                m_timeLabel.text = Helpers.Language(730004);
                TimeEvent smart = MonoSingleInstanceDontDestroy<SmartTimer>.instance.Subscribe(m_data.endTime - Helpers.serverTime, false);
                smart.SetIntervalTime(1).OnUpdate((x) =>
                {
                    if (m_countTime)
                        m_countTime.text = TimeUtility.TimeToChineseString(x.surplusTimeRound);
                }).Start();
            }
        }

        // Raised after the labels are filled, so both lists redraw each time the panel is shown.
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.RechargeRankingListRefresh);
        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.RechargeRankingRewardShow);
    }
}
