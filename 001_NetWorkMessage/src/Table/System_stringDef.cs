/// <summary>
/// A row of the System_string table (Resources/Table/System_stringDef.json).
/// </summary>
public class System_stringDef
{
    public int m_id;
    public int m_languageID;
    public int m_times;
}
