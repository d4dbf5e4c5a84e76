/*
 * Drives the members tab of the joined-guild panel from GuildInfo's member and applicant lists.
 * Init shows what GuildInfo already holds and asks the server for fresh lists. The
 * Guild_Ref_Member and Guild_Ref_Apply events then redraw the rows. Clicking a member row stores
 * its id in m_select, and the post buttons send that id in an op_role_league or change-leader
 * message. Applicant rows carry their own agree and refuse handlers, and rows are pooled by Fill
 * rather than rebuilt.
 */
using System.Collections.Generic;
using ProtoNetWorkMessage;
using UnityEngine;

/// <summary>
/// Members tab of the joined-guild panel: the member list (name, level, post) and the players
/// asking to join. A clicked member row is the target of the post buttons; an applicant row has
/// its own agree and refuse buttons.
/// </summary>
public class UIMemberInterFace : MonoBehaviour
{
    // op_role_league types: 1 make deputy, 2 leave, 3 expel, 4 remove from post.
    const int OpDeputy = 1;
    const int OpLeave = 2;
    const int OpExpel = 3;
    const int OpDemote = 4;

    /// <summary>
    /// Post names indexed by a member's role, clamped to 0..2 in RefMember.
    /// </summary>
    static readonly int[] s_posts = { Define.ID_Faction_Position0, Define.ID_Faction_Position1, Define.ID_Faction_Position2 };

    [SerializeField]
    UIGrid m_grid;
    [SerializeField]
    GameObject m_item;
    [SerializeField]
    UIGrid m_applyGrid;
    [SerializeField]
    GameObject m_applyItem;
    [SerializeField]
    GameObject m_choose;

    List<GameObject> m_rows = new List<GameObject>();
    List<GameObject> m_applyRows = new List<GameObject>();
    /// <summary>
    /// Id of the clicked member; 0 means no member is chosen and makes SendRoleOp and
    /// ChangeLeaderOnClick send nothing.
    /// </summary>
    long m_select;

    void Awake()
    {
        // These subscriptions are paired with the removals in OnDestroy.
        UIEventManager.instance.AddEvent(UIEventEnum.Guild_Ref_Member, RefMember);
        UIEventManager.instance.AddEvent(UIEventEnum.Guild_Ref_Apply, RefApply);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent(UIEventEnum.Guild_Ref_Member, RefMember);
        UIEventManager.instance.RemoveEvent(UIEventEnum.Guild_Ref_Apply, RefApply);
    }

    /// <summary>
    /// Shows what is known and asks the server for the current lists.
    /// </summary>
    public void Init()
    {
        m_select = 0;
        RefMember();
        RefApply();
        GuildInfo.instance.SendMsgGetMemberInfo(0);
        // The applicant list is requested only when the player's guild role is not 0.
        if (GuildInfo.instance.m_role != 0)
        {
            GuildInfo.instance.SendMsgGetApplyInfo(0);
        }
    }

    void RefMember()
    {
        List<GuildMemberInfo> members = GuildInfo.instance.m_members;
        Fill(m_rows, m_grid, m_item, members.Count);
        for (int i = 0; i < members.Count; i++)
        {
            GuildMemberInfo member = members[i];
            Transform row = m_rows[i].transform;
            row.FindChild("Name").GetComponent<UILabel>().text = member.m_name;
            row.FindChild("Level").GetComponent<UILabel>().text = member.m_level.ToString();
            // The role is clamped before indexing, so role 5 shows s_posts[2] and -1 shows
            // s_posts[0]; the format's placeholder is filled with an empty string.
            row.FindChild("Post").GetComponent<UILabel>().text = string.Format(Helpers.Language(s_posts[Mathf.Clamp(member.m_role, 0, 2)]), string.Empty);
            // member is declared inside the loop, so each row's closure keeps its own member id.
            UIEventListener.Get(m_rows[i]).onClick = go => Select(member.m_id, go);
        }
        // If the chosen member is no longer in the refreshed list, the selection is cleared and
        // its marker hidden.
        if (GuildInfo.instance.GetMember(m_select) == null)
        {
            m_select = 0;
            m_choose.SetActive(false);
        }
    }

    void RefApply()
    {
        List<GuildMemberInfo> applicants = GuildInfo.instance.m_applyInfo;
        Fill(m_applyRows, m_applyGrid, m_applyItem, applicants.Count);
        for (int i = 0; i < applicants.Count; i++)
        {
            // The id is copied per iteration so each row's agree and refuse buttons act on their
            // own applicant, not on the last value of i.
            long id = applicants[i].m_id;
            Transform row = m_applyRows[i].transform;
            row.FindChild("Name").GetComponent<UILabel>().text = applicants[i].m_name;
            row.FindChild("Level").GetComponent<UILabel>().text = applicants[i].m_level.ToString();
            // Agree sends 1 and refuse sends 0 in the apply_op message.
            UIEventListener.Get(row.FindChild("Agree").gameObject).onClick = go => SendApplyOp(id, 1);
            UIEventListener.Get(row.FindChild("Refuse").gameObject).onClick = go => SendApplyOp(id, 0);
        }
    }

    /// <summary>
    /// Shows count rows made from the template, reusing the ones already made.
    /// </summary>
    void Fill(List<GameObject> rows, UIGrid grid, GameObject template, int count)
    {
        // Rows are only ever added, never destroyed; with 5 rows and count 7, two rows are made,
        // named template.name + "5" and + "6".
        while (rows.Count < count)
        {
            GameObject row = NGUITools.AddChild(grid.gameObject, template);
            row.name = template.name + rows.Count;
            rows.Add(row);
        }
        // Spare rows are hidden instead: with 5 rows and count 3, rows 3 and 4 are turned off.
        for (int i = 0; i < rows.Count; i++)
        {
            rows[i].SetActive(i < count);
        }
        grid.repositionNow = true;
    }

    void Select(long id, GameObject row)
    {
        m_select = id;
        // The one marker object is moved under the clicked row at its origin, so only one row
        // looks chosen.
        m_choose.transform.parent = row.transform;
        m_choose.transform.localPosition = Vector3.zero;
        m_choose.SetActive(true);
    }

    public void DeputyOnClick()
    {
        SendRoleOp(m_select, OpDeputy);
    }

    public void DemoteOnClick()
    {
        SendRoleOp(m_select, OpDemote);
    }

    public void ExpelOnClick()
    {
        SendRoleOp(m_select, OpExpel);
    }

    public void LeaveOnClick()
    {
        // Leaving acts on the player's own id, not on the chosen member.
        SendRoleOp(Helpers.playerData.m_info.m_ID, OpLeave);
    }

    public void ChangeLeaderOnClick()
    {
        if (m_select == 0)
        {
            return;
        }
        c2gs_change_leader_league msg = new c2gs_change_leader_league();
        msg.new_leader_id = m_select;
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_change_leader_league);
    }

    void SendRoleOp(long id, int type)
    {
        if (id == 0)
        {
            return;
        }
        c2gs_op_role_league msg = new c2gs_op_role_league();
        msg.role_id = id;
        msg.type = type;
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_op_role_league);
    }

    void SendApplyOp(long id, int agree)
    {
        c2gs_apply_op_league msg = new c2gs_apply_op_league();
        msg.player_id = id;
        msg.agree = agree;
        MapServer.instance.Send(msg, GameCode.cmd_c2gs_apply_op_league);
    }
}
