using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// The siege schedule: whether the siege notice shows, its phase (1 war, 2 sign-up, 3
    /// preparation) and the seconds left in it.
    /// </summary>
    public class Processergs2c_shabake_time : ProcesserBase<gs2c_shabake_time, Processergs2c_shabake_time>
    {
        public const int ID = 29081;

        public override void process()
        {
            UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent<bool, int, int>(UIEventEnum.Guild_ShabakePush, m_ProtoObj.push == 1, m_ProtoObj.state, m_ProtoObj.time);
        }
    }
}
