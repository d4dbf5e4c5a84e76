/// <summary>
/// A member of the player's team as the team info event gives it.
/// </summary>
public class TeamMemberInfo
{
    public long m_id;
    public string m_name = string.Empty;
    public int m_level;
    public int m_HP;
    public int m_maxHP;
}
