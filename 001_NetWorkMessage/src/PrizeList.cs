/*
 * Shows the recharge-ranking reward rows. RankingReward runs on the panel's
 * RechargeRankingRewardShow event: it fetches the RechargeRanking activity and calls Init, which
 * refreshes and scrolls back to the top. Refresh also runs on RechargeRankingRewardRefresh, and
 * through StateChange when the activity reports a reward state change. Each refresh fills one
 * PrizeNode per prize and then pushes the manager's m_myRank into the activity, which can cause a
 * second refresh.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ProtoNetWorkMessage;

/// <summary>
/// 充值排行兑换.
/// 功能:该类只显示奖励界面数据.
/// </summary>
public class PrizeList : MonoBehaviour
{
    [SerializeField]
    private UIGrid m_table;                         //表.
    [SerializeField]
    private UIScrollView m_view;                    //表格.

    [SerializeField]
    private List<PrizeNode> m_prizes;               //奖励数据表.

    [SerializeField]
    private RewardUsualActivityDataBase m_data;     //活动数据.

    /// <summary>
    /// 全局抽象点,添加事件监听.
    /// </summary>
    private void Start()
    {
        SingleInstance<UIEventManager>.instance.AddEvent(UIEventEnum.RechargeRankingRewardRefresh, Refresh);
    }

    /// <summary>
    /// 全局抽象点,移除监听.
    /// </summary>
    private void OnDestroy()
    {
        SingleInstance<UIEventManager>.instance.RemoveEvent(UIEventEnum.RechargeRankingRewardRefresh, Refresh);
    }

    /// <summary>
    /// 添加数据.
    /// </summary>
    public void RankingReward()
    {
        m_data = SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.RechargeRanking) as RewardUsualActivityDataBase;
        Init();
    }

    /// <summary>
    /// 初始化界面节点.
    /// </summary>
    private void Init()
    {
        Refresh();
        m_view.ResetPosition();
    }

    /// <summary>
    /// 刷新.
    /// </summary>
    private void Refresh()
    {
        // m_data stays null until RankingReward has run, so refresh events that arrive earlier do
        // nothing.
        if (m_data != null)
        {
            // Nodes beyond the prize count are cleared with UnInit instead of being filled.
            Helpers.Constitute<PrizeNode>(ref m_prizes, m_data.prize.Count, true);
            for (int i = 0; i < m_prizes.Count; i++)
            {
                if (i < m_data.prize.Count)
                {
                    m_prizes[i].Init(m_data, m_data.prize[i]);
                }
                else
                {
                    m_prizes[i].UnInit();
                }
            }
            m_table.Reposition();
            // SetRanking runs after the nodes are drawn. If it changes a prize state, the activity
            // raises RechargeRankingRewardStateChange and StateChange calls Refresh again. That
            // second pass finds no change, so the re-entry stops after one extra round.
            RechargeRankingActivityData data = SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.RechargeRanking) as RechargeRankingActivityData;
            data.SetRanking(SingleInstance<RechargeRankingManager>.instance.m_myRank);
        }
    }

    public void StateChange(int activityId)
    {
        // Refreshes only while visible and only when the event's id matches this list's activity.
        if (gameObject.activeInHierarchy && m_data != null && m_data.id == activityId)
        {
            Refresh();
        }
    }
}
