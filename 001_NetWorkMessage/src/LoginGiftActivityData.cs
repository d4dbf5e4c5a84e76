/// <summary>
/// Login gift: tiers by the number of days logged in; the gift window and its button follow
/// LoginGiftStateChange.
/// </summary>
public class LoginGiftActivityData : RewardUsualActivityDataBase
{
    private int m_loginNum;

    public LoginGiftActivityData(ActivityDef def) : base(def)
    {
    }

    public int loginNum
    {
        get { return m_loginNum; }
        set { m_loginNum = value; }
    }

    protected override void RewardStateChange()
    {
        base.RewardStateChange();
        UIEventManager.instance.OnEvent(UIEventEnum.LoginGiftStateChange);
    }
}
