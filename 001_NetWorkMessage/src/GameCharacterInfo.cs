using UnityEngine;

/// <summary>
/// What every character in the scene (player, monster, NPC, pet) shows and is fought by: its id,
/// kind, name, level, life and mana, and the marks its head display reads (camp, PK value, league,
/// title, team).
/// </summary>
public class GameCharacterInfo : GameUnitBaseInfo
{
    /// <summary>
    /// Server id of the unit (the player id for players).
    /// </summary>
    public long m_ID;
    public OBJECT_TYPE m_objType = OBJECT_TYPE.NTYPE_PLAYER;
    /// <summary>
    /// Table row of the unit: the monster, NPC or pet id; 0 for players.
    /// </summary>
    public int m_configID;
    public string m_name = string.Empty;
    public int m_level;
    public int m_HP;
    public int m_maxHP;
    public int m_MP;
    public int m_maxMP;
    public int m_camp;
    public int m_pkValue;
    public bool m_bTeamer;
    public int m_leagueRole;
    public string m_leagueName = string.Empty;
    public int m_titleID;
    /// <summary>
    /// Extra height of the head display above the default, for tall models.
    /// </summary>
    public float m_nameoffset;
    /// <summary>
    /// Position in the scene (world units).
    /// </summary>
    public Vector3 m_pos;
}
