using System;
using System.IO;
using System.Text.RegularExpressions;
using SingleInstance;
using UnityEngine;

/// <summary>
/// The game as the player starts it, its map connection joined to the game server stand-in run in
/// this process: Request waits for what the game sends, Push plays the server's part.
/// </summary>
static class ServerHost
{
    static StandInServer s_server;
    static StringWriter s_log;
    static TextWriter s_writer;
    static int s_read;

    public static UIManager UI { get { return SingleInstance<UIManager>.instance; } }

    public static void Start()
    {
        EngineHost.Reset();
        UI.Destroy();
        // No activity is open before the server tells of it: one left open would call the player in.
        SingleInstance<ActivityManager>.instance.Destroy();
        SingleInstance<GlobalServer>.instance.Close();
        StartScene.Load();
        Frames(10);
        if (s_server == null)
        {
            s_log = new StringWriter();
            s_writer = TextWriter.Synchronized(s_log);
            s_server = new StandInServer(s_writer);
            s_server.Start("127.0.0.1", 0, "127.0.0.1", 0);
        }
        int connections = s_server.gameConnections;
        SingleInstance<MapServer>.instance.Connect("127.0.0.1", s_server.gamePort);
        // Until the server holds this connection too: pushes before that go to the last test's.
        Until(() => SingleInstance<MapServer>.instance.isConnected && s_server.gameConnections > connections);
        if (UI.GetUI<UICommonHint>() != null)
            UI.CloseUI<UICommonHint>();
        s_read = Log().Length;
    }

    /// <summary>
    /// The player stands on the first map, as the scene loading puts him there.
    /// </summary>
    public static void EnterScene()
    {
        SingleInstance<GameGlobalData>.instance.mapData.m_mapID = 1001;
        SceneHelper.EnterScene(new Scene.SceneStateData());
        Frames(2);
    }

    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            EngineHost.Frame();
    }

    /// <summary>
    /// Runs frames until the condition holds (at most about four seconds).
    /// </summary>
    public static void Until(Func<bool> done)
    {
        for (int i = 0; i < 800 && !done(); i++)
        {
            System.Threading.Thread.Sleep(5);
            EngineHost.Frame();
        }
    }

    // The synchronized writer locks itself while the server writes, so reading takes the same lock.
    static string Log()
    {
        lock (s_writer)
            return s_log.ToString();
    }

    /// <summary>
    /// The JSON of the next request of that name the game sent, or null when none came.
    /// </summary>
    public static string Request(string name)
    {
        Match m = null;
        Until(() => (m = new Regex("<- " + name + " (.*)").Match(Log(), s_read)).Success);
        if (!m.Success)
            return null;
        s_read = m.Index + m.Length;
        return m.Groups[1].Value.Trim();
    }

    /// <summary>
    /// Whether the game sent a request of that name since the last one read.
    /// </summary>
    public static bool Sent(string name)
    {
        Frames(2);
        return Log().IndexOf("<- " + name + " ", s_read, StringComparison.Ordinal) >= 0;
    }

    /// <summary>
    /// The server sends the message (JSON with ' for "); frames run for the game to take it in.
    /// </summary>
    public static void Push(string name, string json, int frames = 20)
    {
        object processer = Processer(name);
        object before = Taken(processer);
        string result = s_server.Push(name, json.Replace('\'', '"'));
        if (result != "sent")
            throw new InvalidOperationException(result);
        // Frames run from when the message's processor has taken it in, until the game's connection
        // has nothing left to read or to hand on, twice in a row (at most about four seconds), so a
        // busy machine doesn't outrun the socket or the thread that reads it.
        for (int i = 0, idle = 0, taken = 0; i < 800 && (taken < frames || idle < 2); i++)
        {
            System.Threading.Thread.Sleep(5);
            EngineHost.Frame();
            idle = Pending() ? 0 : idle + 1;
            if (processer == null || Taken(processer) != before)
                taken++;
        }
    }

    static bool Pending()
    {
        MapServer map = SingleInstance<MapServer>.instance;
        Type t = typeof(Server.ServerConnection<MapServer>);
        var client = (System.Net.Sockets.TcpClient)t.GetField("m_client", Flags).GetValue(map);
        var received = (System.Collections.ICollection)t.GetField("m_received", Flags).GetValue(map);
        return (client != null && client.Connected && client.Available > 0) || (received != null && received.Count > 0);
    }

    // The processor of a server message, as the dispatcher holds it; null when it has none.
    static object Processer(string name)
    {
        int id = (int)typeof(ProtoNetWorkMessage.GameCode).GetField("cmd_" + name).GetValue(null);
        if (!Assets.Script.NetWorkHandler.ServerMessage.MessageDispatcher.processers.ContainsKey(id))
            return null;
        var handlers = (System.Collections.Generic.Dictionary<int, Action<byte[]>>)typeof(Assets.Script.NetWorkHandler.ServerMessage.MessageDispatcher)
            .GetField("s_handlers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
        return handlers[id].Target;
    }

    // The last message the processor took in: each one it takes is a new object.
    static object Taken(object processer)
    {
        return processer == null ? null : processer.GetType().GetField("m_ProtoObj", Flags).GetValue(processer);
    }

    const System.Reflection.BindingFlags Flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

    public static GameObject View(Component panel, string path)
    {
        Transform t = panel.transform.Find(path);
        return t != null ? t.gameObject : null;
    }

    public static string Text(Component panel, string path)
    {
        return View(panel, path).GetComponent<UILabel>().text;
    }
}
