using System.Collections.Generic;
using SingleInstance;

/// <summary>
/// The announcements of the last gs2c_announcement, in the server's order.
/// </summary>
public class NoticeDataManager : SingleInstance<NoticeDataManager>
{
    List<NoticeData> m_notice = new List<NoticeData>();

    public List<NoticeData> notice
    {
        get { return m_notice; }
    }
}
