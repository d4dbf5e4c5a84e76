/// <summary>
/// VIP discount activity: a tier opens at the VIP level of its condition.
/// </summary>
public class VipDiscountActivityData : RewardActivityDataBase
{
    public VipDiscountActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.VipDiscount;
    }
}
