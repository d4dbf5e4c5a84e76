/*
 * Holds one social-list entry: a player's id, name, level, career, sex, fighting value, camp and
 * online state, together with a private option recording which list the entry belongs to. The
 * entry can be filled from a server friend_info, from separate values, or from an army_info
 * through EnemyData. Getters expose every field. After creation, only level, fight, camp and
 * online can change, through the Set methods.
 */
using UnityEngine;

public class FriendData
{
    public long m_friendId;
    public string m_name;
    public int m_level;
    public CommonEnum.Career_Type m_career = CommonEnum.Career_Type.Warrior;
    public CommonEnum.Sex_Type m_sex = CommonEnum.Sex_Type.Male;
    public int m_fighting;
    public CommonEnum.Camp_Type m_camp;
    public Online_State_Type m_online;

    private Friend_Option_Type m_option;

    /// <summary>
    /// When data is null, every field keeps its initializer or default (Warrior career, Male sex,
    /// zero level and fight, null name), and only the option is stored.
    /// </summary>
    public FriendData(ProtoNetWorkMessage.friend_info data, Friend_Option_Type option)
    {
        if (data != null)
        {
            m_friendId = data.player_id;
            m_name = data.name;
            m_level = data.level;
            m_career = (CommonEnum.Career_Type)data.career;
            m_sex = (CommonEnum.Sex_Type)data.sex;
            m_fighting = data.fight;
            m_camp = (CommonEnum.Camp_Type)data.camp_id;
            m_online = (Online_State_Type)data.online;
        }
        m_option = option;
    }

    /// <summary>
    /// Sex is always set to Female and camp to None here, whatever the player actually has.
    /// </summary>
    public FriendData(long playerId, CommonEnum.Career_Type career, string name, int level, int fighting, Online_State_Type online, Friend_Option_Type option)
    {
        m_friendId = playerId;
        m_name = name;
        m_level = level;
        m_career = career;
        m_sex = CommonEnum.Sex_Type.Female;
        m_fighting = fighting;
        m_camp = CommonEnum.Camp_Type.None;
        m_online = online;
        m_option = option;
    }

    public long friendId
    {
        get
        {
            return m_friendId;
        }
    }

    public string name
    {
        get
        {
            return m_name;
        }
    }

    public int level
    {
        get
        {
            return m_level;
        }
    }

    public CommonEnum.Career_Type career
    {
        get
        {
            return m_career;
        }
    }

    public CommonEnum.Sex_Type sex
    {
        get
        {
            return m_sex;
        }
    }

    public int fighting
    {
        get
        {
            return m_fighting;
        }
    }

    public CommonEnum.Camp_Type camp
    {
        get
        {
            return m_camp;
        }
    }
    public Online_State_Type online
    {
        get
        {
            return m_online;
        }
    }

    public Friend_Option_Type option
    {
        get
        {
            return m_option;
        }
    }

    public void SetLevel(int level)
    {
        m_level = level;
    }

    public void SetFight(int fighting)
    {
        m_fighting = fighting;
    }

    /// <summary>
    /// The integer is cast straight to the enum, so a value that names no member is stored as it
    /// is; SetOnline works the same way.
    /// </summary>
    public void SetCamp(int camp)
    {
        m_camp = (CommonEnum.Camp_Type)camp;
    }

    public void SetOnline(int online)
    {
        m_online = (Online_State_Type)online;
    }
}
public class EnemyData : FriendData
{
    /// <summary>
    /// Passing null makes the base constructor record only the Enemy option. Every field is then
    /// copied from army_info here, so _info must not be null.
    /// </summary>
    public EnemyData(ProtoNetWorkMessage.army_info _info)
        : base(null, Friend_Option_Type.Enemy)
    {
        m_friendId = _info.player_id;
        m_name = _info.name;
        m_level = _info.level;
        m_career = (CommonEnum.Career_Type)_info.career;
        m_sex = (CommonEnum.Sex_Type)_info.sex;
        m_fighting = _info.fight;
        m_camp = (CommonEnum.Camp_Type)_info.camp_id;
        m_online = (Online_State_Type)_info.online;
    }
}
