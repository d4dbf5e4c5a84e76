/// <summary>
/// A row of the Npc table (Resources/Table/NpcDef.json).
/// </summary>
public class NpcDef
{
    public int m_id;
    public int m_nameID;
    public int m_talkID;
    public string m_function;
    public string m_sell;
    public int m_map;
    public string m_uiname;
    public int m_type;
    public string m_model;
}
