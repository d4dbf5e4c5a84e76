/// <summary>
/// Exchange activity: each tier takes a number of one item (ExchangePrizeData).
/// </summary>
public class ExchangeActivityData : RewardActivityDataBase
{
    public ExchangeActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.Exchange;
    }

    protected override PrizeData CreatePrize(ActivityPrizeDef def)
    {
        return new ExchangePrizeData(def);
    }
}
