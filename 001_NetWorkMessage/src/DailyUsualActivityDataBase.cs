using System.Collections.Generic;

/// <summary>
/// A daily activity shown on the daily panel with its drops (the def's m_props).
/// </summary>
public class DailyUsualActivityDataBase : DailyActivityDataBase
{
    protected List<PropData> m_props;

    public DailyUsualActivityDataBase(ActivityDef def) : base(def)
    {
        m_panelType = ActivityPanel_Type.DailyUsual;
        m_props = PrizeData.ParseProps(def == null ? null : def.m_props);
    }

    public List<PropData> props
    {
        get { return m_props; }
    }
}
