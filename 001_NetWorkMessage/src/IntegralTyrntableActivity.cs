/// <summary>
/// Score exchange activity; its window is the score wheel's own.
/// </summary>
public class IntegralTyrntableActivity : RewardActivityDataBase
{
    public IntegralTyrntableActivity(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.None;
    }
}
