/*
 * Passes a hunt result to the UI as TreasueHunt_HuntRef, carrying the item id, the item count and
 * a success flag.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_treasure_hunt_start : ProcesserBase<gs2c_treasure_hunt_start, Processergs2c_treasure_hunt_start>
    {
        public const int ID = 27051;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            // Only ret equal to 1 gives true. A ret of 0 or any other value sends false, with the
            // same item fields.
            if (m_ProtoObj.ret == 1)
            {
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int, bool>(UIEventEnum.TreasueHunt_HuntRef, m_ProtoObj.item_id, m_ProtoObj.item_num, true);
            }
            else
            {
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<int, int, bool>(UIEventEnum.TreasueHunt_HuntRef, m_ProtoObj.item_id, m_ProtoObj.item_num, false);
            }
        }
    }
}
