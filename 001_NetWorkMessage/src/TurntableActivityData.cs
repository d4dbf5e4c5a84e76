/// <summary>
/// Lucky wheel activity; count is the number of turns the server counted.
/// </summary>
public class TurntableActivityData : RewardActivityDataBase
{
    private int m_count;

    public TurntableActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.Turntable;
    }

    public int count
    {
        get { return m_count; }
        set { m_count = value; }
    }
}
