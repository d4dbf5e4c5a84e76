/*
 * Responds to an offline experience claim by closing the offline reward screen and playing a sound
 * effect; the message's fields are only written to the log.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;

namespace NetWorkMessage
{
    public class Processergs2c_get_offline_exp : ProcesserBase<gs2c_get_offline_exp, Processergs2c_get_offline_exp>
    {
        public const int ID = 32003;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            SingleInstance.SingleInstance<UIManager>.instance.CloseUI<UIOfflineReward>();

            AudioPlayHelper.PlaySFX(4022);
        }
    }
}
