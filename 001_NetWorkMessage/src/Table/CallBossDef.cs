/// <summary>
/// A row of the CallBoss table (Resources/Table/CallBossDef.json).
/// </summary>
public class CallBossDef
{
    public int m_id;
    public int m_mapid;
    public int m_monsterid;
    public int m_gold;
    public int m_bindgold;
}
