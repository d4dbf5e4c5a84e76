using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// A change of one friend's level, fight, camp or online state (-1 = unchanged).
    /// </summary>
    public class Processergs2c_friend_update : ProcesserBase<gs2c_friend_update, Processergs2c_friend_update>
    {
        public const int ID = 32121;

        public override void process()
        {
            UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance.SingleInstance<FriendManager>.instance.FriendRefresh(m_ProtoObj);
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_FriendSystemRefresh);
        }
    }
}
