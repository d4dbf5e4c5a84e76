using ProtoNetWorkMessage;

namespace NetWorkMessage
{
    /// <summary>
    /// The friend, applicant and enemy lists; FriendManager rebuilds its lists from them.
    /// </summary>
    public class Processergs2c_friend_list : ProcesserBase<gs2c_friend_list, Processergs2c_friend_list>
    {
        public const int ID = 32120;

        public override void process()
        {
            UnityCommon.DebugTools.DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.NetWork, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);
            SingleInstance.SingleInstance<FriendManager>.instance.Init(m_ProtoObj);
            SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.BLL_UI_FriendSystemRefresh);
        }
    }
}
