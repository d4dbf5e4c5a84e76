using System.Collections.Generic;

/// <summary>
/// One prize tier of an activity (a row of ActivityPrizeDef): its index from 1, the condition it
/// needs, two extra parameters, the condition text and the items; prizeState follows the server and
/// the player's progress.
/// </summary>
public class PrizeData
{
    protected int m_prizeIndex;
    protected int m_condition;
    protected int m_param1;
    protected int m_param2;
    protected string m_conditionDes = string.Empty;
    protected List<PropData> m_props;
    // A tier starts not reached; the enum's zero value would read as "can claim".
    protected ActivityPrizeState_Type m_prizeState = ActivityPrizeState_Type.Not;

    public PrizeData(ActivityPrizeDef def)
    {
        m_prizeIndex = def.m_order;
        m_condition = def.m_condition;
        m_param1 = def.m_param1;
        m_param2 = def.m_param2;
        if (def.m_conditionDes != 0)
        {
            m_conditionDes = Helpers.Language(def.m_conditionDes);
        }
        m_props = ParseProps(def.m_items);
    }

    public int prizeIndex
    {
        get { return m_prizeIndex; }
    }

    public int condition
    {
        get { return m_condition; }
    }

    public int param1
    {
        get { return m_param1; }
    }

    public int param2
    {
        get { return m_param2; }
    }

    public string conditionDes
    {
        get { return m_conditionDes; }
    }

    public List<PropData> props
    {
        get { return m_props; }
    }

    public ActivityPrizeState_Type prizeState
    {
        get { return m_prizeState; }
        set { m_prizeState = value; }
    }

    /// <summary>
    /// Items written "id,count;id,count" (unbound); an empty text gives no item.
    /// </summary>
    public static List<PropData> ParseProps(string items)
    {
        List<PropData> props = new List<PropData>();
        if (!string.IsNullOrEmpty(items))
        {
            foreach (string item in items.Split(';'))
            {
                string[] values = item.Split(',');
                if (values.Length > 1)
                {
                    props.Add(new PropData(int.Parse(values[0]), int.Parse(values[1]), false));
                }
            }
        }
        return props;
    }
}
