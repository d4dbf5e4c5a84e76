/// <summary>
/// What every character in the scene carries (players, monsters, NPCs, pets): identity, life, camp,
/// guild and name plate data.
/// </summary>
public class GameCharacterInfo : GameUnitBaseInfo
{
    public long m_ID;
    public OBJECT_TYPE m_objType;
    /// <summary>
    /// Table id of the character's kind (a monster's MonsterPropertyDef id...).
    /// </summary>
    public int m_configID;
    public string m_name = string.Empty;
    public int m_HP;
    public int m_maxHP;
    public int m_pkValue;
    public int m_camp;
    public bool m_bTeamer;
    public int m_leagueRole;
    public string m_leagueName = string.Empty;
    public int m_titleID;
    /// <summary>
    /// Extra height of the name plate above the character.
    /// </summary>
    public float m_nameoffset;
}
