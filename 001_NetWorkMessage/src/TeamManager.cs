using System.Collections.Generic;
using GameSpace;

/// <summary>
/// The player's team: its members by player id and its leader, with their life and level kept up
/// to date for the team panels; and whether the player joins teams automatically.
/// </summary>
public class TeamManager : SingleInstance<TeamManager>
{
    public long m_leaderID;
    public Dictionary<long, TeamMemberInfo> m_members = new Dictionary<long, TeamMemberInfo>();

    /// <summary>
    /// The player's team setting from the server (gs2c_player_property.team_set).
    /// </summary>
    public int m_autoState;

    public bool HaveTeam()
    {
        return m_members.Count > 0;
    }

    /// <summary>
    /// A member's property changed (Property_Type: level, life, most life).
    /// </summary>
    public void ChangeInfo(long id, int type, long data)
    {
        TeamMemberInfo member;
        if (!m_members.TryGetValue(id, out member))
        {
            return;
        }
        switch ((Property_Type)type)
        {
            case Property_Type.Level:
                member.m_level = (int)data;
                break;
            case Property_Type.Hp:
                member.m_HP = (int)data;
                break;
            case Property_Type.HpMax:
                member.m_maxHP = (int)data;
                break;
        }
    }

    /// <summary>
    /// Tells the team panels the members and the leader.
    /// </summary>
    public void UpdateUI()
    {
        SingleInstance<GameEventManager>.instance.OnEvent<Dictionary<long, TeamMemberInfo>, long>(GameEventEnum.Team_Info, m_members, m_leaderID);
    }

    public void ChangeAutoState(int state)
    {
        m_autoState = state;
    }
}
