/*
 * Singleton store for server-list state. Init rebuilds everything from a server-list reply: the
 * servers grouped by region name, the servers where the player's level is above 0, the single
 * highest-id server as the recommendation, and the last-used server as the current choice. Each
 * list gets its own ServerData built from the same info, so a flag set on one copy does not show
 * on the others. ChoiceServerSuccess keeps the selection reply for the later connect step.
 */
using UnityEngine;
using System.Collections.Generic;
using Maths;
using ProtoNetWorkMessage;

public class ServerDataManager : SingleInstance.SingleInstance<ServerDataManager>
{
    private Dictionary<string, List<ServerData>> m_servers;
    private List<ServerData> m_yetRoleServers;
    /// <summary>
    /// Holds at most one entry: the server with the largest id.
    /// </summary>
    private List<ServerData> m_recommendServer = new List<ServerData>(1);
    private ServerData m_choiceServer;
    private ls2c_sel_gameserver_ret m_ip;

    #region 属性接口

    public Dictionary<string, List<ServerData>> servers
    {
        get { return m_servers; }
    }

    public List<ServerData> yetRoleServers
    {
        get { return m_yetRoleServers; }
    }

    public List<ServerData> recommendServer
    {
        get { return m_recommendServer; }
    }

    public ServerData choiceServer
    {
        get { return m_choiceServer; }
        set { m_choiceServer = value; }
    }

    public ls2c_sel_gameserver_ret ipPort
    {
        get { return m_ip; }
    }

    #endregion

    public ServerDataManager()
    {
        m_servers = new Dictionary<string, List<ServerData>>();
        m_yetRoleServers = new List<ServerData>();
    }

    /// <summary>
    /// All three lists are cleared first, so each reply fully replaces the previous state.
    /// </summary>
    public void Init(ls2c_gameserverlist_ret msg)
    {
        m_servers.Clear();
        m_yetRoleServers.Clear();
        m_recommendServer.Clear();

        gameserverinfo sinfo = null;
        for (int i = 0; i < msg.game_servers.Count; i++)
        {
            sinfo = msg.game_servers[i];
            if (!m_servers.ContainsKey(sinfo.region_name))
            {
                m_servers.Add(sinfo.region_name, new List<ServerData>());
            }
            m_servers[sinfo.region_name].Add(new ServerData(sinfo));

            if (sinfo.level > 0)
            {
                m_yetRoleServers.Add(new ServerData(sinfo));
            }

            // Example: with ids 3, 7, 5, server 3 is added, then replaced by 7, and 5 is ignored.
            if (m_recommendServer.Count < 1)
            {
                m_recommendServer.Add(new ServerData(sinfo));
            }
            else if (m_recommendServer[0].id < sinfo.id)
            {
                m_recommendServer[0] = new ServerData(sinfo);
            }
        }
        // Regions and role servers are sorted newest first through Comparison.
        foreach (var values in m_servers.Values)
        {
            values.Sort(Comparison);
        }
        m_yetRoleServers.Sort(Comparison);

        sinfo = GetServer(msg, msg.last_game_server);
        if (sinfo != null)
        {
            m_choiceServer = new ServerData(sinfo);
        }
        else
        {
            m_choiceServer = null;
        }
    }

    /// <summary>
    /// 选中服务器
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="serverId"></param>
    /// <returns></returns>
    private gameserverinfo GetServer(ls2c_gameserverlist_ret msg, int serverId)
    {
        gameserverinfo gInfo = null;
        for (int i = 0; i < msg.game_servers.Count; i++)
        {
            gInfo = msg.game_servers[i];
            if (gInfo.id == serverId)
            {
                break;
            }
        }
        return gInfo;
    }

    /// <summary>
    /// Stores the reply that RecentServer reads through ipPort for the address, port and sign.
    /// </summary>
    public void ChoiceServerSuccess(ls2c_sel_gameserver_ret msg)
    {
        m_ip = msg;
    }

    /// <summary>
    /// Arguments are compared in reverse to give descending ids, e.g. 9 sorts before 4.
    /// </summary>
    private static int Comparison(ServerData s0, ServerData s1)
    {
        return s1.id.CompareTo(s0.id);
    }
}
