using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    /// <summary>
    /// Passes the offline experience data to the manager, which opens its screen.
    /// </summary>
    public class Processergs2c_offline_exp : ProcesserBase<gs2c_offline_exp, Processergs2c_offline_exp>
    {
        public const int ID = 32001;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            SingleInstance.SingleInstance<OfflineRewardManager>.instance.Init(m_ProtoObj);
        }
    }
}
