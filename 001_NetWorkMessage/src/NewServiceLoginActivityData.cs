/// <summary>
/// New server login activity: one tier a login day; loginNum is the highest day reached.
/// </summary>
public class NewServiceLoginActivityData : RewardActivityDataBase
{
    private int m_loginNum;

    public NewServiceLoginActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.NewServiceLogin;
    }

    public int loginNum
    {
        get { return m_loginNum; }
        set { m_loginNum = value; }
    }
}
