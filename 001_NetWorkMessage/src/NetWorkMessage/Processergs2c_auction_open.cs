using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// The answer to opening the auction house: the goods the player has on sale, shown on the
    /// shelf page.
    /// </summary>
    public class Processergs2c_auction_open : ProcesserBase<gs2c_auction_open, Processergs2c_auction_open>
    {
        public const int ID = 32123;

        public override void process()
        {
            UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance.SingleInstance<UAuctionData>.instance.AnalysisRoleAuctionInfo(m_ProtoObj.role_auction_list);
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Auction_ShelfGoodShow);
        }
    }
}
