using UnityEngine;
using ProtoNetWorkMessage;

/// <summary>
/// A character's full data: the shared character info plus what a player has (career, model,
/// worn fashion, weapon and wings, speeds, state word, PK state, VIP, honor). Every scene
/// character carries one; the main character's comes from gs2c_player_property.
/// </summary>
public class GamePlayerInfo : GameCharacterInfo
{
    public int m_career;
    public long m_exp;
    /// <summary>
    /// The level before the last level change.
    /// </summary>
    public int m_lastLevel;
    /// <summary>
    /// Model loaded for the body; empty means the career's default model.
    /// </summary>
    public string m_modelName = string.Empty;
    public float m_scale = 1f;
    public Vector3 m_dir = Vector3.forward;
    /// <summary>
    /// Move speed in world units a second (the server sends hundredths).
    /// </summary>
    public float m_speed = 3.5f;
    /// <summary>
    /// State word: the GameDefaultSet bits (dead, paralysis, shield...).
    /// </summary>
    public int m_state;
    public int m_pkState;
    public int VipLevel;
    public int m_honor;
    public int m_fightIngcapacity;
    public float m_attackSpeed;
    /// <summary>
    /// Multiplier of attack intervals from the attack speed (1 at speed 0).
    /// </summary>
    public float m_attackSpeedPer = 1f;
    public float m_animationSpeed = 1f;
    public int m_wings;
    /// <summary>
    /// Worn fashion clothes and weapon (FreestyleDef ids), 0 for none.
    /// </summary>
    public int m_fashionID;
    public int m_weaponeID;
    /// <summary>
    /// Item id of the worn weapon and its star level.
    /// </summary>
    public int m_weaponConfigID;
    public int m_weaponStart;

    /// <summary>
    /// A copy of the data, for a character that changes it on its own.
    /// </summary>
    public GamePlayerInfo Clone()
    {
        return (GamePlayerInfo)MemberwiseClone();
    }

    public void SetInfo(gs2c_player_property message)
    {
        m_ID = message.player_id;
        m_objType = OBJECT_TYPE.NTYPE_PLAYER;
        m_name = message.name;
        m_level = message.level;
        m_career = message.career;
        m_exp = message.exp;
        m_speed = message.speed * 0.01f;
        m_HP = message.hp;
        m_maxHP = message.hp_total;
        m_MP = message.mp;
        m_maxMP = message.mp_total;
        m_state = message.state;
        m_pkValue = message.pk;
        m_pkState = message.pk_state;
        VipLevel = message.vip_level;
        m_camp = message.camp_id;
        m_honor = message.honor;
        m_leagueName = message.league_name;
        m_leagueRole = message.league_role;
        m_wings = message.wing;
        m_titleID = message.title;
        m_fightIngcapacity = message.fight;
        m_attackSpeed = message.attack_speed;
        m_attackSpeedPer = 1f / (1f + m_attackSpeed * 1.0f / ((m_attackSpeed + m_level * m_level) * 3 + 1000));
        m_animationSpeed = 1f / m_attackSpeedPer;
    }
}
