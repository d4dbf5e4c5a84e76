/// <summary>
/// A player's role in a guild (GuildInfo.m_role); NO_UNION is no guild.
/// </summary>
public enum RoleInUnion
{
    NO_UNION = 0,
}
