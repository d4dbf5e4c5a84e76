using System.Collections.Generic;
using ProtoNetWorkMessage;

/// <summary>
/// The account's roles on the game server and the one chosen to play.
/// </summary>
public class ChoiceRoleData : SingleInstance<ChoiceRoleData>
{
    private List<player_info> m_roles = new List<player_info>();

    /// <summary>
    /// Set after a reconnect; the first state message of the main character then finishes it.
    /// </summary>
    public bool b;
    /// <summary>
    /// Reconnect key from the game server, -1 with none.
    /// </summary>
    public int useKey = -1;
    public long usePlayerId;

    public List<player_info> roles
    {
        get { return m_roles; }
    }

    /// <summary>
    /// Replaces the list; the chosen role stays if it is still there, else the first role is chosen.
    /// </summary>
    public void Init(List<player_info> list)
    {
        m_roles = new List<player_info>(list);
        if (m_roles.Find(r => r.player_id == usePlayerId) == null)
        {
            usePlayerId = m_roles.Count > 0 ? m_roles[0].player_id : 0;
        }
    }

    /// <summary>
    /// A role just created; it becomes the chosen one.
    /// </summary>
    public void Add(player_info role)
    {
        m_roles.Add(role);
        usePlayerId = role.player_id;
    }
}
