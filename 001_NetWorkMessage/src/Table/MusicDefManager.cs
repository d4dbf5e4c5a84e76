using ProTable;

/// <summary>
/// The Music table, rows keyed by m_id.
/// </summary>
public class MusicDefManager : DefManager<MusicDefManager, MusicDef>
{
    public MusicDefManager() : base("MusicDef", def => def.m_id) { }
}
