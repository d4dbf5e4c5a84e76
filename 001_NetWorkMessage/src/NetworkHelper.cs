using LitJson;
using ProtoNetWorkMessage;
using SingleInstance;
using UnityEngine;

/// <summary>
/// Opens and closes the login and game server connections, shows the wait overlay and the common
/// network hint, and moves between the login stages (login, server, role, game).
/// </summary>
public static class NetworkHelper
{
    /// <summary>
    /// The stage a request to leave comes from.
    /// </summary>
    public enum State
    {
        CreateRole,
        GamePlay,
    }

    /// <summary>
    /// Text of the hint shown when a server cannot be reached.
    /// </summary>
    public const int NoConnectionText = 404023;

    private static JsonData s_settings;

    /// <summary>
    /// The settings file Resources/Settings.json: loginHost, loginPort, gameHost, gamePort, webBase.
    /// </summary>
    public static JsonData settings
    {
        get
        {
            if (s_settings == null)
            {
                s_settings = JsonMapper.ToObject(Resources.Load<TextAsset>("Settings").text);
            }
            return s_settings;
        }
        set { s_settings = value; }
    }

    public static void OpenHoldOn()
    {
        SingleInstance<UIManager>.instance.OpenUI<UIHoldOn>(PanelShowStyle.Nomal);
    }

    public static void CloseHoldOn()
    {
        SingleInstance<UIManager>.instance.CloseUI<UIHoldOn>(PanelShowStyle.Nomal);
    }

    /// <summary>
    /// A hint with one confirm button; with relogin set, confirming starts the login again.
    /// </summary>
    public static void OpenCommonHint(string text, bool relogin)
    {
        SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal).SetHint(HintType.ChooseHint, text, Helpers.Language(70001), () =>
        {
            SingleInstance<UIManager>.instance.CloseUI<UICommonHint>(PanelShowStyle.Nomal);
            if (relogin)
            {
                RepeatLogin();
            }
        });
    }

    /// <summary>
    /// Connects to the login server named in the settings file.
    /// </summary>
    public static void LoginServiceConnection()
    {
        SingleInstance<GlobalServer>.instance.Connect((string)settings["loginHost"], (int)settings["loginPort"]);
    }

    /// <summary>
    /// Connects to the game server the login server handed out.
    /// </summary>
    public static void GameServiceConnection(string ip, int port)
    {
        SingleInstance<MapServer>.instance.Connect(ip, port);
    }

    /// <summary>
    /// Drops both connections and goes back to the login screen, which connects again.
    /// </summary>
    public static void RepeatLogin()
    {
        MonoSingleInstanceDontDestroy<WinMain>.instance.EndSendHearttime();
        SingleInstance<MapServer>.instance.Close();
        SingleInstance<GlobalServer>.instance.Close();
        SingleInstance<UIManager>.instance.CloseAllUI();
        SingleInstance<GameStateMachine>.instance.NextState(new GS_Login());
    }

    /// <summary>
    /// Leaving the game asks the game server for the role list first (its answer comes back here
    /// with State.CreateRole); otherwise the role choice opens at once.
    /// </summary>
    public static void ChoiceRole(State state)
    {
        if (state == State.GamePlay)
        {
            MonoSingleInstanceDontDestroy<WinMain>.instance.EndSendHearttime();
            SingleInstance<MapServer>.instance.Send(new c2gs_return_select_role(), GameCode.cmd_c2gs_return_select_role);
            OpenHoldOn();
        }
        else
        {
            SingleInstance<GameStateMachine>.instance.NextState(new GS_ChoieRole());
        }
    }

    /// <summary>
    /// Back to the chosen server's screen; the game server connection is dropped and entering
    /// again asks the login server for it.
    /// </summary>
    public static void RecentServer(State state)
    {
        if (state == State.GamePlay)
        {
            MonoSingleInstanceDontDestroy<WinMain>.instance.EndSendHearttime();
        }
        SingleInstance<MapServer>.instance.Close();
        SingleInstance<UIManager>.instance.CloseAllUI();
        SingleInstance<GameStateMachine>.instance.NextState(new GS_RecentServer());
    }

    /// <summary>
    /// Logs the account out: back to the login screen and out of the platform SDK.
    /// </summary>
    public static void AfreshLogin(State state)
    {
        RepeatLogin();
        MonoSingleInstanceDontDestroy<AllSDKManager>.instance.LoginOut();
    }

    /// <summary>
    /// The device has no network: the connections are dropped and the hint leads back to the login.
    /// </summary>
    public static void NotReachable()
    {
        SingleInstance<MapServer>.instance.Close();
        SingleInstance<GlobalServer>.instance.Close();
        SingleInstance<NetWorkEventMananger>.instance.OnEvent(NetWorkEventEnum.NoNetConnection);
        OpenCommonHint(Helpers.Language(NoConnectionText), true);
    }
}
