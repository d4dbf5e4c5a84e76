/// <summary>
/// Treasure hunt activity: hunts run until the end time, prizes are exchanged until the acquire
/// time; its window is UITreasureHunt.
/// </summary>
public class TreasureHuntActivityData : RewardActivityDataBase
{
    public TreasureHuntActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.None;
        m_isHaveCountdown = true;
    }
}
