/// <summary>
/// The WeChat follow reward's state (can't claim, can claim, claimed).
/// </summary>
public class FWeChatData
{
    public FollowWeChatState_Type WeChatState;
}
