/// <summary>
/// A row of the Transdoors table (Resources/Table/TransdoorsDef.json).
/// </summary>
public class TransdoorsDef
{
    public int m_id;
    public int m_desMapId;
}
