/// <summary>
/// A row of the OfflineExp table (Resources/Table/OfflineExpDef.json), one row, id 1: m_cost is the
/// gold each paid claim of the offline reward takes, "type,cost;type,cost" by Offline_Type.
/// </summary>
public class OfflineExpDef
{
    public int m_id;
    public string m_cost;
}
