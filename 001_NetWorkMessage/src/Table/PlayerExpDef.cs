/// <summary>
/// A row of the PlayerExp table (Resources/Table/PlayerExpDef.json).
/// </summary>
public class PlayerExpDef
{
    public int m_id;
    public long m_exp;
}
