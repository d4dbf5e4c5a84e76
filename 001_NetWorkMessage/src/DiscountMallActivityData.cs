/// <summary>
/// Limited-time shop activity; its window is the shop's own.
/// </summary>
public class DiscountMallActivityData : RewardActivityDataBase
{
    public DiscountMallActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.None;
    }
}
