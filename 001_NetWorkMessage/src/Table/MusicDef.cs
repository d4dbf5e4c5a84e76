/// <summary>
/// A row of the Music table (Resources/Table/MusicDef.json).
/// </summary>
public class MusicDef
{
    public int m_id;
    public int m_time;
    public string m_name;
}
