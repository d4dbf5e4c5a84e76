/// <summary>
/// A row of the ActivityPrize table (Resources/Table/ActivityPrizeDef.json): one prize tier of an
/// activity. m_order is the tier's index from 1 (the bit the server's prize states use), m_condition
/// what the tier needs, m_conditionDes the language id of its text, m_items "id,count;id,count".
/// </summary>
public class ActivityPrizeDef
{
    public int m_iD;
    public int m_activityId;
    public int m_order;
    public int m_condition;
    public int m_param1;
    public int m_param2;
    public int m_conditionDes;
    public string m_items;
}
