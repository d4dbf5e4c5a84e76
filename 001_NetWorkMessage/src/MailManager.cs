/// <summary>
/// Mail state shown on the main screen: whether unread mail is waiting.
/// </summary>
public class MailManager : SingleInstance<MailManager>
{
    public bool isExistNewMail;
}
