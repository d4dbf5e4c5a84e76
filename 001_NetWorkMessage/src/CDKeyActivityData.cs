/// <summary>
/// Gift code activity: the code typed on its panel is sent to the server.
/// </summary>
public class CDKeyActivityData : RewardActivityDataBase
{
    public CDKeyActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.CDKey;
    }
}
