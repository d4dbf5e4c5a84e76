using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Team page of the copy side panels: one row per member ("name Lv" with the leader marked), or
/// the no-team note when there is no team.
/// </summary>
public class TeamInterFace : MonoBehaviour
{
    [SerializeField]
    private GameObject m_noTeam;
    [SerializeField]
    private UILabel[] m_members;

    private Dictionary<long, TeamMemberInfo> m_info = new Dictionary<long, TeamMemberInfo>();
    private long m_leaderId;

    /// <summary> A team exists (created, or the page opened): the rows show its members. </summary>
    public void Enable()
    {
        Refresh();
    }

    /// <summary> The team was dismissed. </summary>
    public void Disable()
    {
        m_info.Clear();
        m_leaderId = 0;
        Refresh();
    }

    public void SetInfo(Dictionary<long, TeamMemberInfo> members, long leaderId)
    {
        m_info = new Dictionary<long, TeamMemberInfo>(members);
        m_leaderId = leaderId;
        Refresh();
    }

    private void Refresh()
    {
        m_noTeam.SetActive(m_info.Count == 0);
        int i = 0;
        foreach (TeamMemberInfo member in m_info.Values)
        {
            if (i >= m_members.Length)
            {
                break;
            }
            m_members[i].text = (member.m_id == m_leaderId ? "[e8db0f]" + member.m_name + "[-]" : member.m_name) + " Lv." + member.m_level;
            m_members[i].gameObject.SetActive(true);
            i++;
        }
        for (; i < m_members.Length; i++)
        {
            m_members[i].gameObject.SetActive(false);
        }
    }
}
