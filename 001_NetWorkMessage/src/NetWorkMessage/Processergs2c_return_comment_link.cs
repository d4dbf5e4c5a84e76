/*
 * Applies the server's comment state to CommentManager. Result 0 maps to WaitComment, 1 to
 * WaitGetReward and 2 to YetGetReward, and each of these raises CommentCheck. Results 1 and 2 also
 * raise CommentStateChange. Any other result value changes nothing.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;
using UnityEngine;
namespace NetWorkMessage
{
    public class Processergs2c_return_comment_link : ProcesserBase<gs2c_return_comment_link, Processergs2c_return_comment_link>
    {
        public const int ID = 20032;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            switch (m_ProtoObj.result)
            {
                case 0:

                    // A null or empty link keeps the commentURL already stored instead of
                    // overwriting it.
                    if (!string.IsNullOrEmpty(m_ProtoObj.linkStr))
                    {
                        SingleInstance.SingleInstance<CommentManager>.instance.commentURL = m_ProtoObj.linkStr;
                    }
                    // The comment type is set before the events, so handlers of CommentCheck run
                    // after the state change.
                    SingleInstance.SingleInstance<CommentManager>.instance.SetCommentType(Comment_Type.WaitComment);
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CommentCheck);
                    break;

                case 1:

                    SingleInstance.SingleInstance<CommentManager>.instance.SetCommentType(Comment_Type.WaitGetReward);
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CommentCheck);
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CommentStateChange);
                    break;

                case 2:

                    SingleInstance.SingleInstance<CommentManager>.instance.SetCommentType(Comment_Type.YetGetReward);
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CommentCheck);
                    SingleInstance.SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.CommentStateChange);
                    break;
            }
        }
    }
}
