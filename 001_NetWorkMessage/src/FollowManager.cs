/// <summary>
/// State of the "follow us on WeChat" reward: null until the server has told it.
/// </summary>
public class FollowManager : SingleInstance<FollowManager>
{
    public FWeChatData WeChatData;
}
