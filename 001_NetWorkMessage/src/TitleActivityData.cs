/// <summary>
/// Opening titles activity: each tier's condition is the id of the title it rewards.
/// </summary>
public class TitleActivityData : RewardUsualActivityDataBase
{
    public TitleActivityData(ActivityDef def) : base(def)
    {
    }

    /// <summary>
    /// The tier of a title, or null.
    /// </summary>
    public PrizeData Get(int titleId)
    {
        return m_prize.Find(p => p.condition == titleId);
    }
}
