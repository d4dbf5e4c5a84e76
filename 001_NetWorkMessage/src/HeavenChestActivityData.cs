/// <summary>
/// Treasure chests from the sky: shown with a countdown to the end.
/// </summary>
public class HeavenChestActivityData : RewardActivityDataBase
{
    public HeavenChestActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.HeavenChest;
        m_isHaveCountdown = true;
    }
}
