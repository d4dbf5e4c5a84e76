using System.Collections.Generic;
using UnityEngine;
using UnityCommon.ResLoader;
using UnityCommon.AudioPlay;
using UnityCommon.DebugTools;
using SingleInstance;

/// <summary>
/// The running game, made by WinMain: starts the framework services, reads the resource list and
/// enters the first state (login); then drives the state machine, timers and game-long singletons
/// each frame.
/// </summary>
public class Game
{
    /// <summary>
    /// Set while the client logs in again by itself (after a lost connection): the login replies
    /// then go straight on to the saved server and role instead of showing their screens.
    /// </summary>
    public static bool m_autoLogin = false;

    /// <summary>
    /// Set with m_autoLogin when an automatic login starts and cleared when it ends.
    /// </summary>
    public static bool m_autoLoginState = false;

    /// <summary>
    /// The game server last chosen, asked for again by an automatic login.
    /// </summary>
    public static int m_serverID = 0;

    private static List<IGameSingleton> s_singletons = new List<IGameSingleton>();

    private bool m_started = false;

    public static void AddSingleton(IGameSingleton singleton)
    {
        if (!s_singletons.Contains(singleton))
            s_singletons.Add(singleton);
    }

    public void Init()
    {
        m_started = false;
        // The web endpoints go to the address of the settings file, not to the ones the code names.
        string codeIP = Define.IP;
        Define.IP = new System.Uri((string)NetworkHelper.settings["webBase"]).Authority;
        Define.SoldeVikPayWeb = Define.SoldeVikPayWeb.Replace(codeIP, Define.IP);

        MonoSingleInstanceDontDestroy<UIRootInstrance>.GetInstance();
        MonoSingleInstanceDontDestroy<LoaderManager>.GetInstance();
        MonoSingleInstanceDontDestroy<DataCreaterManager>.GetInstance();
        MonoSingleInstanceDontDestroy<AudioManager>.GetInstance();
        MonoSingleInstanceDontDestroy<InputManager>.GetInstance();
        MonoSingleInstanceDontDestroy<NetworkCheck>.GetInstance();

        if (!ResourceSystem.Init(ResourceListReady))
            DebugHelper.LogError(DebugTypeEnum.Resource, "ResourcePathList is missing or empty");
    }

    /// <summary>
    /// The resource list is read: the first state opens its screen.
    /// </summary>
    void ResourceListReady(bool ok)
    {
        if (!ok || m_started)
            return;
        m_started = true;
        GameStateMachine machine = SingleInstance<GameStateMachine>.instance;
        machine.m_data = this;
        machine.NextState(new GS_Login());
    }

    public void Update()
    {
        SingleInstance<GameStateMachine>.instance.Update();
        foreach (IGameSingleton singleton in Live())
            singleton.GameUpdate();
    }

    /// <summary>
    /// Timed tasks run at the fixed rate.
    /// </summary>
    public void FixedUpdate()
    {
        SingleInstance<TimeTaskManager>.instance.Update();
    }

    /// <summary>
    /// The game ends: local settings are saved and the game-long singletons go.
    /// </summary>
    public void GameDestroy()
    {
        SingleInstance<LocallySaveFile>.instance.Save();
        foreach (IGameSingleton singleton in Live())
            singleton.GameDestroy();
        s_singletons.Clear();
    }

    // Singletons still alive (a destroyed component compares equal to null).
    static List<IGameSingleton> Live()
    {
        s_singletons.RemoveAll(s => (s as MonoBehaviour) == null);
        return new List<IGameSingleton>(s_singletons);
    }
}
