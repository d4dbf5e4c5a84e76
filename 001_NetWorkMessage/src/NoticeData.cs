/// <summary>
/// One announcement of the server's notice list.
/// </summary>
public class NoticeData
{
    public int id;
    public string title;
    public string contentTitle;
    public string content;
    public NoticeState_Type type;

    public NoticeData(int id, string title, string contentTitle, string content, int type)
    {
        this.id = id;
        this.title = title;
        this.contentTitle = contentTitle;
        this.content = content;
        // The raw int is cast to NoticeState_Type with no range check. A number outside the enum
        // is kept as that number.
        this.type = (NoticeState_Type)type;
    }
}
