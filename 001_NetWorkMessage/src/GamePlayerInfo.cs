using ProtoNetWorkMessage;
using UnityEngine;

/// <summary>
/// A player character's data: level, career, mana, fight power, speeds, look (fashion, weapon,
/// wings) and state, filled from the server's player property message.
/// </summary>
public class GamePlayerInfo : GameCharacterInfo
{
    public int m_level;
    public int m_career;
    public int m_MP;
    public int m_maxMP;
    public int m_fightIngcapacity;
    public int m_pkState;
    /// <summary>
    /// State bits (GameDefaultSet: dead, poisoned, shielded...).
    /// </summary>
    public int m_state;
    public int VipLevel;
    public int m_honor;
    public float m_speed;
    public float m_attackSpeed;
    /// <summary>
    /// Attack speed as a share of the normal one; animations play at its inverse.
    /// </summary>
    public float m_attackSpeedPer = 1f;
    public float m_animationSpeed = 1f;
    public int m_fashionID;
    public string m_modelName = string.Empty;
    public float m_scale = 1f;
    public int m_weaponeID;
    public int m_weaponConfigID;
    public int m_weaponStart;
    public int m_wings;
    public Vector3 m_pos;
    public Vector3 m_dir;

    public GamePlayerInfo()
    {
        m_objType = OBJECT_TYPE.NTYPE_PLAYER;
    }

    public void SetInfo(gs2c_player_property msg)
    {
        m_ID = msg.player_id;
        m_name = msg.name;
        m_level = msg.level;
        m_speed = msg.speed;
        m_career = msg.career;
        m_fightIngcapacity = msg.fight;
        VipLevel = msg.vip_level;
        m_state = msg.state;
        m_pkValue = msg.pk;
        m_pkState = msg.pk_state;
        m_HP = msg.hp;
        m_MP = msg.mp;
        m_maxHP = msg.hp_total;
        m_maxMP = msg.mp_total;
        m_attackSpeed = msg.attack_speed;
        m_leagueRole = msg.league_role;
        m_leagueName = msg.league_name;
        m_camp = msg.camp_id;
        m_honor = msg.honor;
        m_wings = msg.wing;
        m_titleID = msg.title;
    }
}
