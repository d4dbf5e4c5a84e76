/*
 * Keeps guild search results keyed by guild ID and sends the list and join requests that fill and
 * use them. SendFindGuild starts a fresh search at page 1, and SendGuildFindInfo asks for the
 * following page using the current camp, type and name filters. AddGuildInfo merges each reply
 * into m_findInfo and into GuildInfo's name map. A filter-type change arriving through
 * UIEventManager clears the results, and SendJoin applies to the guild held in m_selete.
 */
using ProtoNetWorkMessage;
using SingleInstance;
using System.Collections.Generic;

public class GuildFindInfo{
    public long m_id;
    public string m_name = string.Empty;
    public int m_level;
    public string m_leaderName = string.Empty;
    public int m_camp;
    public int m_limit;
    public int m_count;
    public int m_maxcount;

    public GuildFindInfo(ProtoNetWorkMessage.league msg)
    {
        m_id = msg.id;
        m_name = msg.name;
        m_level = msg.level;
        m_leaderName = msg.leader;
        m_camp = msg.camp;
        m_limit = msg.limit;
        m_count = msg.count;
        m_maxcount = msg.max_count;
    }
}

public class GuildFindInfoManager : SingleInstance<GuildFindInfoManager>
{
    public Dictionary<long, GuildFindInfo> m_findInfo;
    public GuildButtonType m_findType = GuildButtonType.ALL;
    public int m_campShow = 1;
    public string m_findName = string.Empty;

    public int m_page;

    public GuildFindInfo m_selete;
    public UIFindInfoNode m_seleteNode;

    public GuildFindInfoManager()
    {
        // Subscribed once, when the singleton is built, so every later Guild_Find_TypeChange event
        // updates m_findType and empties the list.
        SingleInstance<UIEventManager>.instance.AddEvent<GuildButtonType>(UIEventEnum.Guild_Find_TypeChange, FindTypeChange);
        m_findInfo = new Dictionary<long, GuildFindInfo>();
    }

    public int GetCount()
    {
        return m_findInfo.Count;
    }

    public void AddGuildInfo(gs2c_get_league_list msg)
    {
        foreach (league msgLeague in msg.league_list)
        {
            GuildFindInfo findInfo = new GuildFindInfo(msgLeague);
            // A guild ID seen again on a later page keeps its first entry. The name map is
            // likewise only added to and never updated.
            if (!m_findInfo.ContainsKey(findInfo.m_id))
            {
                m_findInfo.Add(findInfo.m_id, findInfo);
            }
            if (!SingleInstance<GuildInfo>.instance.m_leagueName.ContainsKey(findInfo.m_id))
            {
                SingleInstance<GuildInfo>.instance.m_leagueName.Add(findInfo.m_id, findInfo.m_name);
            }
        }
    }

    /// <summary>
    /// 发送公会查询
    /// </summary>
    public void SendGuildFindInfo()
    {
        // The page is incremented before sending, so after SendFindGuild sets it to 1, the next
        // call asks for page 2.
        m_page++;
        c2gs_get_league_list msg = new c2gs_get_league_list();
        msg.page = m_page;
        msg.camp = m_campShow;
        msg.type = (int)m_findType;
        msg.name = m_findName;
        SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_get_league_list);

        SingleInstance<UIManager>.instance.OpenUI<UIHoldOn>(PanelShowStyle.Nomal);
    }

    public void SendFindGuild()
    {
        m_findInfo.Clear();
        m_page = 1;
        c2gs_get_league_list msg = new c2gs_get_league_list();
        msg.page = 1;
        msg.camp = m_campShow;
        // This first request uses the fixed type 1 and an empty name instead of m_findType and
        // m_findName.
        msg.type = 1;
        msg.name = string.Empty;


        SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_get_league_list);
        SingleInstance<UIManager>.instance.OpenUI<UIHoldOn>(PanelShowStyle.Nomal);
    }

    public void SendJoin()
    {
        // Nothing is sent until a guild has been selected into m_selete.
        if (m_selete == null)
        {
            return;
        }

        c2gs_apply_league msg = new c2gs_apply_league();
        msg.league_id = m_selete.m_id;
        SingleInstance<MapServer>.instance.Send(msg, GameCode.cmd_c2gs_apply_league);
    }

    /// <summary>
    /// 公会分类改变
    /// </summary>
    private void FindTypeChange(GuildButtonType type)
    {
        m_findType = type;
        m_findInfo.Clear();
    }
}
