/*
 * Reports a reset of the purgatory layers. On Success the manager resets its layer before
 * PurgatoryReset is raised with true. Any other ret_code raises it with false and leaves the
 * manager untouched.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_tower_reset : ProcesserBase<gs2c_tower_reset, Processergs2c_tower_reset>
    {
        public const int ID = 13035;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            if (m_ProtoObj.ret_code == (int)Result_Type.Success)
            {
                SingleInstance.SingleInstance<EndlessPurgatoryManager>.instance.ResetLayer();
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryReset, true);
            }
            else
            {
                // Listeners learn the outcome only from the bool argument.
                SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.PurgatoryReset, false);
            }
        }
    }
}
