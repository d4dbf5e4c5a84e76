/*
 * Rebuilds the notice list held by the NoticeDataManager singleton from an announcement message,
 * then opens the notice screen. Each notice is numbered by its position in the received list.
 */
using ProtoNetWorkMessage;
using UnityCommon.DebugTools;

namespace NetWorkMessage
{
    public class Processergs2c_announcement : ProcesserBase<gs2c_announcement, Processergs2c_announcement>
    {
        public const int ID = 32009;

        public override void process()
        {
            DebugHelper.Log(DebugTypeEnum.Zero, m_ProtoObj.GetType().Name + " : " + m_ProtoObj.ToString(), true);

            // Clearing first means the list holds only this message's entries; an empty
            // announcement_list leaves it empty, but the notice screen still opens.
            SingleInstance.SingleInstance<NoticeDataManager>.instance.notice.Clear();
            for (int i = 0; i < m_ProtoObj.announcement_list.Count; i++)
			{
                // The loop index becomes the notice number, so the first announcement gets 0 and
                // the third gets 2.
                SingleInstance.SingleInstance<NoticeDataManager>.instance.notice.Add(new NoticeData(i,
                                                                                                     m_ProtoObj.announcement_list[i].title,
                                                                                                     m_ProtoObj.announcement_list[i].content_title,
                                                                                                     m_ProtoObj.announcement_list[i].content,
                                                                                                     m_ProtoObj.announcement_list[i].type));
			}
            SingleInstance.SingleInstance<UIManager>.instance.OpenUI<UINotice>();
        }
    }
}
