/// <summary>
/// Panel of the WeChat follow reward.
/// </summary>
public class UIFollowWeChat : UICloseOnlyPanel<UIFollowWeChat>
{
}
