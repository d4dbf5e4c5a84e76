/*
 * Reward-only activity data that turns on the countdown flag; its RewardStateChange just defers to
 * the base.
 */
using UnityEngine;

/// <summary>
/// 充值排行奖励数据.
/// 功能:只负责充值活动的奖励数据部分.
/// </summary>
public class RechargeRankingPrizeData : RewardUsualActivityDataBase
{
    public RechargeRankingPrizeData(ActivityDef def) : base(def)
    {
        m_isHaveCountdown = true;
    }

    protected override void RewardStateChange()
    {
        base.RewardStateChange();
    }
}
