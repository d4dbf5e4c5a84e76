/// <summary>
/// 充值排行活动数据.
/// </summary>
public class RechargeRankingActivityData : RewardUsualActivityDataBase
{
    //活动名次.
    private int m_ranking = 0;
    /// <summary>
    /// Last rank pushed in by SetRanking; the manager uses 0 for a player who is not on the list.
    /// </summary>
    public int ranking
    {
        get { return m_ranking; }
        set { m_ranking = value; }
    }

    public string args;     //多语言子表的参数.

    /// <summary>
    /// Marks the activity as having a countdown and keeps the definition's m_args in args, which
    /// the panel formats into its condition label.
    /// </summary>
    public RechargeRankingActivityData(ActivityDef def) : base(def)
    {
        m_isHaveCountdown = true;
        //倒计时参数 拿到奖励的时间.逗号分隔 包含国际化.
        args = m_def.m_args;
    }

    //开启.
    public override void Open()
    {
        base.Open();
        // RechargeRankingBtn listens for RechargeRankingShow and decides whether to show its entry
        // button.
        SingleInstance<UIEventManager>.instance.OnEvent<RechargeRankingActivityData>(UIEventEnum.RechargeRankingShow, this);
    }

    //关闭.
    public override void Close()
    {
        base.Close();
        // Closing clears the manager's rank and spend and returns every prize to Not.
        // RewardStateChange fires only if some prize actually changed.
        SingleInstance<RechargeRankingManager>.instance.m_myRank = 0;
        SingleInstance<RechargeRankingManager>.instance.m_myMoney = 0;
        bool _isChange = false;
        for (int i = 0; i < m_prize.Count; i++)
        {
            PrizeData _prize = GetActivityPrizeData(i + 1);
            if (_prize.prizeState != ActivityPrizeState_Type.Not)
            {
                _prize.prizeState = ActivityPrizeState_Type.Not;
                _isChange = true;
            }
        }
        if (_isChange)
        {
            RewardStateChange();
        }
        // RechargeRankingBtn handles this event by hiding its entry button and closing and
        // deleting the panel.
        SingleInstance<UIEventManager>.instance.OnEvent<RechargeRankingActivityData>(UIEventEnum.RechargeRankingClose, this);
    }

    /// <summary>
    /// 通知奖励状态业更.
    /// </summary>
    protected override void RewardStateChange()
    {
        base.RewardStateChange();
        // Carries this.id so that PrizeList.StateChange refreshes only the matching list.
        SingleInstance<UIEventManager>.instance.OnEvent<int>(UIEventEnum.RechargeRankingRewardStateChange, this.id);
    }

    /// <summary>
    /// 设置兑换状态.
    /// </summary>
    /// <param name="ranking">名次.</param>
    public void SetRanking(int ranking)
    {
        m_ranking = ranking;
        bool _isChange = false;
        for (int i = 0; i < m_prize.Count; i++)
        {
            // Prizes are looked up by i + 1, so GetActivityPrizeData is 1-based here.
            PrizeData _prize = GetActivityPrizeData(i + 1);
            // A prize is Can when the rank lies in param1..condition, inclusive. Example: with
            // param1 4 and condition 10, rank 7 gives Can, while rank 11 or rank 0 gives Not.
            ActivityPrizeState_Type _type = 
                (m_ranking >= _prize.param1 && m_ranking <= _prize.condition) ?
                ActivityPrizeState_Type.Can : ActivityPrizeState_Type.Not;

            if (_prize.prizeState != _type)
            {
                _prize.prizeState = _type;
                _isChange = true;
            }
        }
        if (_isChange)
        {
            RewardStateChange();
        }
    }

    /// <summary>
    /// 改变兑奖状态.
    /// </summary>
    /// <param name="prizeIndex">奖的的index(先不算活动自己从1开始的那个.)</param>
    public void SetRankingState(int prizeIndex)
    {
        bool _isChange = false;
        for (int i = 0; i < m_prize.Count; i++)
        {
            PrizeData _prize = GetActivityPrizeData(i + 1);
            // Marks the first prize whose prizeIndex matches as Yet and stops; with no match, no
            // event is raised.
            if (_prize.prizeIndex == prizeIndex)
            {
                _prize.prizeState = ActivityPrizeState_Type.Yet;
                _isChange = true;
                break;
            }
        }
        if (_isChange)
        {
            RewardStateChange();
        }
    }
}
