/// <summary>
/// A prize row of the ranking panel: the tier covers the ranks param1 to condition.
/// </summary>
public class RankingPrizeItem : ActivityPrizeItem
{
    protected override string conditionText
    {
        get { return string.Format(m_data.conditionDes, m_data.param1, m_data.condition); }
    }
}
