/// <summary>
/// Growth fund: bought once (at the VIP level in the def's m_args), then a tier can be taken at
/// the level of its condition.
/// </summary>
public class GrowthFundActivityData : RewardActivityDataBase
{
    private bool m_isBuy;
    private int m_vipLevel;

    public GrowthFundActivityData(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.GrowthFund;
        if (def != null && !string.IsNullOrEmpty(def.m_args))
        {
            m_vipLevel = int.Parse(def.m_args);
        }
    }

    public bool isBuy
    {
        get { return m_isBuy; }
        set { m_isBuy = value; }
    }

    public int vipLevel
    {
        get { return m_vipLevel; }
    }
}
