using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// The player's point cards (type and days left): kept in the player data, and each card's
    /// activity panel is redrawn.
    /// </summary>
    public class Processergs2c_time_card_info : ProcesserBase<gs2c_time_card_info, Processergs2c_time_card_info>
    {
        public const int ID = GameCode.cmd_gs2c_time_card_info;

        public override void process()
        {
            GameGlobalData.instance.playerData.InitMonth(m_ProtoObj);
            foreach (time_card_info card in m_ProtoObj.time_card_infos)
            {
                UIEventManager.instance.OnEvent(UIEventEnum.PointCardChange, card.type);
            }
        }
    }
}
