/// <summary>
/// A row of the Keyword table (Resources/Table/KeywordDef.json).
/// </summary>
public class KeywordDef
{
    public int m_id;
    public string m_key;
}
