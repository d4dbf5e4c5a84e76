using ProtoNetWorkMessage;

/// <summary>
/// One guild member or applicant as the server lists it.
/// </summary>
public class GuildMemberInfo
{
    public long m_id;
    public string m_name;
    public int m_level;
    public int m_career;
    /// <summary>
    /// 0 member, 1 deputy, 2 leader.
    /// </summary>
    public int m_role;
    public int m_devote;
    public bool m_online;
    public int m_fight;

    public GuildMemberInfo(league_member msg)
    {
        m_id = msg.player_id;
        m_name = msg.name;
        m_level = msg.level;
        m_career = msg.career;
        m_role = msg.role;
        m_devote = msg.devote;
        m_online = msg.online == (int)Online_State_Type.Online;
        m_fight = msg.fight;
    }
}
