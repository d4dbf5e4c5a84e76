/// <summary>
/// A row of the Compose table (Resources/Table/ComposeDef.json).
/// </summary>
public class ComposeDef
{
    public int m_id;
    public int m_type;
    public int m_versionlevel;
    public string m_composeId;
    public int m_rate;
    public int m_coin;
    public int m_gold;
    public int m_bindgold;
}
