/*
 * Sends one activity's state message to ActivityManager. The activity is found by its id, and the
 * type it was built with decides which pair of the manager's setters gets the progress and the
 * taken prize bits. This only works once the activity set exists, and Processergs2c_active_info
 * builds that set when the manager holds no activities.
 */
using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// An activity's progress and taken prizes, passed to ActivityManager's setter of its kind:
    /// state is the progress the kind counts (a number or the reached prizes as bits), prize_state
    /// the taken prizes as bits.
    /// </summary>
    public class Processergs2c_active_state : ProcesserBase<gs2c_active_state, Processergs2c_active_state>
    {
        public const int ID = GameCode.cmd_gs2c_active_state;

        public override void process()
        {
            ActivityManager manager = ActivityManager.instance;
            // The lookup uses the message's activity id, but the kind comes from the activity the
            // manager already holds, not from the message.
            ActivityDataBase data = manager.GetActivity(m_ProtoObj.id);
            // If the manager holds no activity with this id, for example when the state arrives
            // before the set is built, the message is dropped and nothing changes.
            if (data == null)
            {
                return;
            }
            // state means something different for each kind: a count, a time, reached tiers as
            // bits, or the growth fund's bought flag. prize goes to the kind's prize setter in
            // every case below.
            int state = m_ProtoObj.state;
            int prize = m_ProtoObj.prize_state;
            // A kind with no case here falls out of the switch, and the message changes nothing.
            switch (data.type)
            {
                case Activity_Type.NewServiceLogin:
                    manager.SetNewServiceState(state);
                    manager.SetNewServicePrizeState(prize);
                    break;
                // For upgrade level, fighting and wing, the taken prizes are stored first and
                // state goes to a Check method, not a plain setter. That check therefore runs with
                // this message's prize bits already in place.
                case Activity_Type.UpgradeLevel:
                    manager.SetUpgradeLevelPrizeState(prize);
                    manager.CheckByUpgrade(state);
                    break;
                case Activity_Type.Online:
                    manager.SetOnlineTime(state);
                    manager.SetOnlinePrizeState(prize);
                    break;
                case Activity_Type.Fighting:
                    manager.SetFightingPrizeState(prize);
                    manager.CheckByFighting(state);
                    break;
                case Activity_Type.Wing:
                    manager.SetWingPrizeState(prize);
                    manager.CheckByWing(state);
                    break;
                case Activity_Type.LoginGift:
                    manager.SetLoginGiftState(state);
                    manager.SetLoginGiftPrizeState(prize);
                    break;
                case Activity_Type.SinglePaycheck:
                    manager.SetSinglePaycheckState(state);
                    manager.SetSinglePaycheckPrizeState(prize);
                    break;
                case Activity_Type.TotalPaycheck:
                    manager.SetTotalPaycheckState(state);
                    manager.SetTotalPaycheckPrizeState(prize);
                    break;
                case Activity_Type.TotalExpend:
                    manager.SetTotalExpendState(state);
                    manager.SetTotalExpendPrizeState(prize);
                    break;
                // Title, the point cards, lottery and the daily bag use only prize, so state is
                // ignored for them.
                case Activity_Type.Title:
                    manager.SetTitlePrizeState(prize);
                    break;
                // Month and year cards share one point-card prize setter, so either message
                // overwrites the same prize state.
                case Activity_Type.MonthCard:
                case Activity_Type.YearCard:
                    manager.SetPointCardPrizeState(prize);
                    break;
                case Activity_Type.DailyPaycheck:
                    manager.SetDailyPaycheckState(state);
                    manager.SetDailyPaycheckPrizeState(prize);
                    break;
                case Activity_Type.DailyExpend:
                    manager.SetDailyExpendState(state);
                    manager.SetDailyExpendPrizeState(prize);
                    break;
                case Activity_Type.DailyTotalPaycheck:
                    manager.SetDailyTotalPaycheckState(state);
                    manager.SetDailyTotalPaycheckPrizeState(prize);
                    break;
                // Both turntable kinds feed the same count setters.
                case Activity_Type.Turntable:
                case Activity_Type.TurntableCount:
                    manager.SetTurntableCountState(state);
                    manager.SetTurntableCountPrizeState(prize);
                    break;
                case Activity_Type.TurntableRanking:
                    manager.SetTurntableRankingState(state);
                    manager.SetTurntableRankingPrizeState(prize);
                    break;
                case Activity_Type.LevelRanking:
                    manager.SetLevelRankingState(state);
                    manager.SetLevelRankingPrizeState(prize);
                    break;
                case Activity_Type.FightingRanking:
                    manager.SetFightingRankingState(state);
                    manager.SetFightingRankingPrizeState(prize);
                    break;
                case Activity_Type.FactionRanking:
                    manager.SetFactionRankingState(state);
                    manager.SetFactionRankingPrizeState(prize);
                    break;
                case Activity_Type.WingRanking:
                    manager.SetWingRankingState(state);
                    manager.SetWingRankingPrizeState(prize);
                    break;
                case Activity_Type.VipDiscount:
                    manager.SetVipDiscountState(state);
                    manager.SetVipDiscountPrizeState(prize);
                    break;
                // The growth fund passes state on as its bought flag, not as a progress count.
                case Activity_Type.GrowthFund:
                    manager.SetGrowthFundIsBuy(state);
                    manager.SetGrowthFundtPrizeState(prize);
                    break;
                case Activity_Type.Lottery:
                    manager.SetLotteryPrizeState(prize);
                    break;
                case Activity_Type.EveryDayBag:
                    manager.EveryDataPrizeState(prize);
                    break;
            }
        }
    }
}
