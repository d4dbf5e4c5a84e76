/*
 * Rebuilds the treasure hunt depot. TreasureBag is cleared, each received item is added through
 * AddToDepot, and then TresueHunt_BagShow is raised.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_treasure_hunt_depot_init : ProcesserBase<gs2c_treasure_hunt_depot_init, Processergs2c_treasure_hunt_depot_init>
    {
        public const int ID = 27043;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance.SingleInstance<TreasureHuntManager>.instance.TreasureBag.Clear();
            foreach (var item in m_ProtoObj.items)
            {
                // item_binding becomes a bool that is true only when it equals 1; 0, 2 or any
                // other value gives false. The item's index is passed along unchanged.
                SingleInstance.SingleInstance<TreasureHuntManager>.instance.AddToDepot(item.item_id, item.item_num, item.item_binding == 1, item.item_index);
            }
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.TresueHunt_BagShow);
        }
    }
}
