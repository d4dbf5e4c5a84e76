using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// The recharge ranking: kept by RechargeRankingManager (with the player's own rank), and the
    /// ranking window's list is redrawn.
    /// </summary>
    public class Processergs2c_pay_rank_info : ProcesserBase<gs2c_pay_rank_info, Processergs2c_pay_rank_info>
    {
        public const int ID = GameCode.cmd_gs2c_pay_rank_info;

        public override void process()
        {
            RechargeRankingManager.instance.RefreshRankingList(m_ProtoObj);
            UIEventManager.instance.OnEvent(UIEventEnum.RechargeRankingListRefresh);
        }
    }
}
