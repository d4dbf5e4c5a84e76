/*
 * Loads the treasure hunt state and opens its screen. The display items are rebuilt from the
 * message, then the player's score, the per-hunt cost and the button type with its exchange rate
 * are set on TreasureHuntManager before UITreasureHunt opens.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_treasure_hunt_init : ProcesserBase<gs2c_treasure_hunt_init, Processergs2c_treasure_hunt_init>
    {
        public const int ID = 27045;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            // Clearing first means only this message's items are shown; an empty items list leaves
            // nothing to display.
            SingleInstance.SingleInstance<TreasureHuntManager>.instance.ShowItems.Clear();
            foreach (var item in m_ProtoObj.items)
            {
                PropData data = new PropData(item.item_data_id, item.cnt, false);
                SingleInstance.SingleInstance<TreasureHuntManager>.instance.ShowItems.Add(data);
            }
            SingleInstance.SingleInstance<TreasureHuntManager>.instance.Integral = m_ProtoObj.player_score;
            SingleInstance.SingleInstance<TreasureHuntManager>.instance.OnceCostAndNum(m_ProtoObj.pay_item);
            SingleInstance.SingleInstance<TreasureHuntManager>.instance.InitBtnTypeAndCost(m_ProtoObj.hunt_type, m_ProtoObj.exchange_rate);
            // The screen opens last, after every manager field above has been set.
            SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UITreasureHunt>();
        }
    }
}
