/// <summary>
/// Daily bag activity: three tiers bought with a payment (param1 the pay id, param2 the value
/// shown); the first two need a month card, the third the VIP level of its condition.
/// </summary>
public class EveryDayActivityData : RewardActivityDataBase
{
    public EveryDayActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.EveryDayBag;
        m_isHaveCountdown = true;
    }
}
