/*
 * Applies the result of a worship action, whose operation_type selects Flower, RottenEgg, Coin or
 * Gold. On success, the remaining daily count is set on that type's WorshipData, the flower or
 * rotten-egg total is stored, and success events are raised. Any other result raises only the
 * matching fail event and changes no counts. Types outside these four raise no event.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_worship_state : ProcesserBase<gs2c_worship_state, Processergs2c_worship_state>
    {
        public const int ID = 29070;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            WorshipData worshipData;

            switch (m_ProtoObj.result)
            {
                case (int)RetNum.SUCCESS:
                    // The entry for the requested operation type receives daily_left_count before
                    // the per-type handling below.
                    worshipData = SingleInstance.SingleInstance<WorshipSystemManager>.instance.GetWorshipData((Worship_Type)m_ProtoObj.operation_type);
                    worshipData.SetSurplus(m_ProtoObj.daily_left_count);
                    switch ((Worship_Type)m_ProtoObj.operation_type)
                    {
                        case Worship_Type.Flower:
                            // A flower success also writes the same daily_left_count to the
                            // rotten-egg entry, so after it both entries hold the same remaining
                            // count; for example, 3 left sets both to 3.
                            worshipData = SingleInstance.SingleInstance<WorshipSystemManager>.instance.GetWorshipData(Worship_Type.RottenEgg);
                            worshipData.SetSurplus(m_ProtoObj.daily_left_count);
                            // state_count becomes the stored flower total.
                            SingleInstance.SingleInstance<WorshipSystemManager>.instance.flower = m_ProtoObj.state_count;
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipFlower);
                            // Both flower and rotten-egg success events are raised after a flower
                            // action, so listeners of either event are notified.
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipFlowerSuccess);
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipRottenEggSuccess);
                            break;
                        case Worship_Type.RottenEgg:
                            // A rotten-egg success stores state_count as the rotten-egg total but
                            // leaves the flower entry's remaining count as it was.
                            SingleInstance.SingleInstance<WorshipSystemManager>.instance.rottenEgg = m_ProtoObj.state_count;
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipRottenEgg);
                            // The same pair of success events is raised as in the flower case.
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipFlowerSuccess);
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipRottenEggSuccess);
                            break;
                        case Worship_Type.Coin:
                            // Coin and Gold successes change only the remaining count set above
                            // and then raise their own event.
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipCoinSuccess);
                            break;
                        case Worship_Type.Gold:
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipGoldSuccess);
                            break;
                    }
                    break;
                // Any result other than RetNum.SUCCESS is handled here as a failure, and no
                // WorshipData or totals are touched.
                default:
                    switch ((Worship_Type)m_ProtoObj.operation_type)
                    {
                        case Worship_Type.Flower:
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipFlowerFail);
                            break;
                        case Worship_Type.RottenEgg:
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipRottenEggFail);
                            break;
                        case Worship_Type.Coin:
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipCoinFail);
                            break;
                        case Worship_Type.Gold:
                            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.WorshipGoldFail);
                            break;
                    }
                    break;
            }
        }
    }
}
