// Stand-in for the game's login and game servers: answers the login handshake from what the client sent and prints every message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using Net;
using ProtoNetWorkMessage;

public class StandInServer
{
    /// <summary>
    /// The map the game starts on; it is a row of the map table.
    /// </summary>
    public const int FirstMap = 1001;

    /// <summary>
    /// Where a role enters the first map (server units, hundredths of a world unit), and the life,
    /// mana and walking speed (hundredths of a unit a second) a role has.
    /// </summary>
    public const int StartX = 9000, StartY = 9000;
    public const int RoleLife = 1000, RoleMana = 500, RoleSpeed = 350;
    /// <summary>Open bag and warehouse slots of a new role (the bag prices its locked rows from 50 slots on).</summary>
    public const int BagSlots = 50, WarehouseSlots = 20;

    /// <summary>
    /// A role knows its career's first skill (SkillDef id career * 10000 + 11, its level 1) on the
    /// first button of the skill wheel.
    /// </summary>
    public const int FirstSkill = 11;

    private class Session
    {
        public TcpClient client;
        public Stream stream;
        public long userId;
    }

    private class Account
    {
        public long userId;
        public List<player_info> roles = new List<player_info>();
    }

    private static readonly JsonSerializerOptions s_json = new JsonSerializerOptions { PreferredObjectCreationHandling = JsonObjectCreationHandling.Populate };

    private readonly TextWriter m_log;
    private readonly Dictionary<int, Type> m_messages = new Dictionary<int, Type>();
    private readonly Dictionary<Type, int> m_ids = new Dictionary<Type, int>();
    private readonly Dictionary<string, Account> m_accounts = new Dictionary<string, Account>();
    private TcpListener m_loginListener;
    private TcpListener m_gameListener;
    private Session m_loginSession;
    private Session m_gameSession;
    private string m_gameHost;
    /// <summary>
    /// What a game server tells a role on entering, unasked: its tasks (a new role holds the task
    /// table's first main task, the one with no previous task at level 1, accepted) and each copy
    /// of the copy table with its runs left (by the cd id the client reads them under), then the
    /// activities open now (none runs here until a tester announces one).
    /// </summary>
    private readonly gs2c_task_list m_tasks = new gs2c_task_list();
    private readonly gs2c_all_copy_cd_info m_copies = new gs2c_all_copy_cd_info();
    /// <summary>
    /// The NPCs standing in view on entering: those the first map's file places, each shown by its
    /// NPC id at its place.
    /// </summary>
    private readonly List<gs2c_look_info_npc> m_npcs = new List<gs2c_look_info_npc>();

    public int loginPort { get; private set; }
    public int gamePort { get; private set; }
    /// <summary>Game connections taken so far: a new one replaces the one pushes go to.</summary>
    public int gameConnections { get; private set; }

    public StandInServer(TextWriter log)
    {
        m_log = log;
        // Messages by the id their GameCode names: cmd_c2gs_login is c2gs_login, and
        // CMD_C2LS_RequestGameServerList is c2ls_request_game_server_list (case and '_' aside).
        Dictionary<string, Type> messages = typeof(ProtoNetWorkMessage.GameCode).Assembly.GetTypes()
            .Where(t => t.Namespace == "ProtoNetWorkMessage" && t.IsClass)
            .GroupBy(t => Plain(t.Name)).ToDictionary(g => g.Key, g => g.First());
        foreach (FieldInfo code in typeof(ProtoNetWorkMessage.GameCode).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            Type type;
            if (messages.TryGetValue(Plain(code.Name).Substring(3), out type))
            {
                m_messages[(int)code.GetRawConstantValue()] = type;
                m_ids.TryAdd(type, (int)code.GetRawConstantValue());
            }
        }
        m_tasks.tasks.Add(new task_info { task_id = TaskDefManager.instance.data.Values.First(t => t.m_type == (int)CommonEnum.Task_Type.Main && t.m_prevId.Length == 0 && t.m_minLevel == 1).m_id });
        foreach (Copy_infoDef copy in Copy_infoDefManager.instance.data.Values.GroupBy(c => c.m_cd_Id).Select(g => g.First()))
        {
            m_copies.copy_cd_infos.Add(new player_copy_cd_info { copy_id = copy.m_cd_Id, remain_cnt = copy.m_free_cd });
        }
        XmlConfigMap map = new XmlConfigMap();
        map.LoadFile("Xml/" + FirstMap);
        foreach (NpcInfo info in map.Get<NpcXmlConfig>().Data.Values)
        {
            int x, y, z;
            Vector3SCChange.C2S(info.position, out x, out y, out z);
            m_npcs.Add(new gs2c_look_info_npc { id = info.id, npc_data_id = info.id, pos_x = x, pos_y = y, pos_z = z });
        }
    }

    private static string Plain(string name)
    {
        return name.Replace("_", string.Empty).ToLowerInvariant();
    }

    /// <summary>
    /// Listens on both ports; port 0 takes a free one (see loginPort and gamePort).
    /// </summary>
    public void Start(string loginHost, int loginPort, string gameHost, int gamePort)
    {
        m_gameHost = gameHost;
        m_loginListener = Listen(loginHost, loginPort, true);
        m_gameListener = Listen(gameHost, gamePort, false);
        this.loginPort = ((IPEndPoint)m_loginListener.LocalEndpoint).Port;
        this.gamePort = ((IPEndPoint)m_gameListener.LocalEndpoint).Port;
    }

    public void Stop()
    {
        m_loginListener.Stop();
        m_gameListener.Stop();
        foreach (Session s in new[] { m_loginSession, m_gameSession })
        {
            if (s != null)
            {
                s.client.Close();
            }
        }
    }

    /// <summary>
    /// Builds the named message from JSON and sends it to the connected client: ls2c_* to the
    /// login connection, anything else to the game connection.
    /// </summary>
    public string Push(string name, string json)
    {
        Type type = typeof(ProtoNetWorkMessage.GameCode).Assembly.GetType("ProtoNetWorkMessage." + name);
        if (type == null || !m_ids.ContainsKey(type))
        {
            return "no message " + name + " in GameCode";
        }
        Session session = name.StartsWith("ls2c") ? m_loginSession : m_gameSession;
        if (session == null)
        {
            return "no client connected";
        }
        object msg;
        try
        {
            msg = JsonSerializer.Deserialize(json, type, s_json);
        }
        catch (JsonException e)
        {
            return e.Message;
        }
        Send(session, msg);
        return "sent";
    }

    private TcpListener Listen(string host, int port, bool login)
    {
        TcpListener listener = new TcpListener(IPAddress.Parse(host), port);
        listener.Start();
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Session session = new Session { client = client, stream = client.GetStream() };
                    if (login)
                    {
                        m_loginSession = session;
                    }
                    else
                    {
                        m_gameSession = session;
                        gameConnections++;
                    }
                    new Thread(() => Serve(session)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    private void Serve(Session session)
    {
        try
        {
            int id;
            byte[] body;
            while (MessageFrame.Read(session.stream, out id, out body))
            {
                Type type;
                if (!m_messages.TryGetValue(id, out type))
                {
                    m_log.WriteLine("<- unknown message " + id);
                    continue;
                }
                object msg = MessageFrame.Unpack(type, body);
                m_log.WriteLine("<- " + type.Name + " " + JsonSerializer.Serialize(msg, type, s_json));
                lock (m_accounts)
                {
                    try
                    {
                        Answer(session, msg);
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        m_log.WriteLine("! " + type.Name + ": " + e.Message);
                    }
                }
            }
        }
        catch (IOException)
        {
        }
        catch (ObjectDisposedException)
        {
        }
    }

    private void Send(Session session, object msg)
    {
        Type type = msg.GetType();
        byte[] frame = MessageFrame.Pack(m_ids[type], msg);
        lock (session)
        {
            session.stream.Write(frame, 0, frame.Length);
        }
        m_log.WriteLine("-> " + type.Name + " " + JsonSerializer.Serialize(msg, type, s_json));
    }

    private Account AccountOf(string name)
    {
        Account account;
        if (!m_accounts.TryGetValue(name, out account))
        {
            account = new Account { userId = m_accounts.Count + 1 };
            m_accounts.Add(name, account);
        }
        return account;
    }

    private Account AccountOf(long userId)
    {
        return m_accounts.Values.FirstOrDefault(a => a.userId == userId);
    }

    /// <summary>
    /// The login handshake: each answer is made from what the client sent.
    /// </summary>
    private void Answer(Session session, object request)
    {
        switch (request)
        {
            case c2ls_register_test m:
                AccountOf(m.account);
                // Type 1: the client logs in with the new account at once.
                Send(session, new ls2c_register_ret { result = 0, account = m.account, sign = m.sign, type = 1 });
                break;
            case c2ls_login_test m:
                Send(session, new ls2c_login_ret { result = 0, user_id = AccountOf(m.account).userId });
                session.userId = AccountOf(m.account).userId;
                break;
            case c2ls_request_game_server_list:
                {
                    Account account = AccountOf(session.userId);
                    ls2c_gameserverlist_ret list = new ls2c_gameserverlist_ret { last_game_server = 1 };
                    list.game_servers.Add(new gameserverinfo
                    {
                        id = 1,
                        name = "1," + m_gameHost,
                        region_name = m_gameHost,
                        level = account == null || account.roles.Count == 0 ? 0 : account.roles.Max(r => r.level),
                    });
                    Send(session, list);
                }
                break;
            case c2ls_request_sel_gameserver m:
                Send(session, new ls2c_sel_gameserver_ret { ret_code = 0, ip = m_gameHost, port = gamePort, sign = session.userId.ToString() });
                break;
            case c2gs_login m:
                {
                    session.userId = m.account_id;
                    gs2c_login_ret ret = new gs2c_login_ret { ret_code = 0 };
                    ret.player_list.AddRange(AccountOf(m.account_id).roles);
                    Send(session, ret);
                }
                break;
            case c2gs_create_player m:
                {
                    Account account = AccountOf(session.userId);
                    player_info role = new player_info { player_id = account.userId * 100 + account.roles.Count + 1, name = m.name, career = m.career, level = 1 };
                    account.roles.Add(role);
                    Send(session, new gs2c_create_player_ret { ret_code = 0, player = role });
                }
                break;
            case c2gs_return_select_role:
                {
                    gs2c_return_select_role ret = new gs2c_return_select_role();
                    ret.player_list.AddRange(AccountOf(session.userId).roles);
                    Send(session, ret);
                }
                break;
            case c2gs_heart_beat:
                Send(session, new gs2c_heart_beat { servertime = DateTimeOffset.UtcNow.ToUnixTimeSeconds() });
                break;
            case c2gs_enter_game m:
                {
                    player_info role = AccountOf(session.userId).roles.First(r => r.player_id == m.player_id);
                    // The role's properties come first: what follows the enter answer waits until the map is in.
                    gs2c_player_property property = new gs2c_player_property { player_id = role.player_id, name = role.name, career = role.career, level = role.level, hp = RoleLife, hp_total = RoleLife, mp = RoleMana, mp_total = RoleMana, speed = RoleSpeed, grid_num = BagSlots, warehouse_num = WarehouseSlots };
                    property.skills.Add(new player_skill_info { skill_id = role.career * 10000 + FirstSkill, place = 0 });
                    Send(session, property);
                    Send(session, new gs2c_enter_game_ret { map_data_id = FirstMap, x = StartX, y = StartY });
                    Send(session, new gs2c_change_map { map_id = FirstMap, line_id = 1 });
                    Send(session, m_tasks);
                    Send(session, m_copies);
                    Send(session, new gs2c_active_info { type = 1 });
                    foreach (gs2c_look_info_npc npc in m_npcs)
                    {
                        Send(session, npc);
                    }
                }
                break;
        }
    }
}
