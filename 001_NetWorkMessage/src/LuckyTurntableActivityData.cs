/// <summary>
/// Lucky turntable activity; its window is the turntable's own.
/// </summary>
public class LuckyTurntableActivityData : RewardActivityDataBase
{
    public LuckyTurntableActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.None;
    }
}
