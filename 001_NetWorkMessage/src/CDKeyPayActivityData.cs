/// <summary>
/// Pay code activity: the gift code panel sends its code as a pay code.
/// </summary>
public class CDKeyPayActivityData : CDKeyActivityData
{
    public CDKeyPayActivityData(ActivityDef def) : base(def)
    {
    }
}
