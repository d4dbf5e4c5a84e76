/*
 * Drives the recent-server screen. On RecentServer_Init it shows ServerDataManager.choiceServer
 * with its area code, name and state, and the enter button is hidden for state 100.
 * EnterGameOnClick asks GlobalServer to select the chosen server. On the RecentServer_Login
 * broadcast, Connect opens the game-server connection from the reply stored through
 * ServerDataManager.ChoiceServerSuccess. It also hands MapServerLogin to ActionList, which sends
 * c2gs_login with the account id and the reply's sign. If no reply has been stored yet, both
 * Connect and MapServerLogin do nothing.
 */
using UnityEngine;
using SingleInstance;
using ProtoNetWorkMessage;
using System;

public class RecentServer : MonoBehaviour {

    [SerializeField]
    private UILabel m_areaCode;
    [SerializeField]
    private UILabel m_name;
    [SerializeField]
    private UILabel m_change;
    [SerializeField]
    private UIButton m_button;
    [SerializeField]
    private GameObject kefu;

    #region 内部事件

    void Awake()
    {
        SingleInstance<UILoginBroadcastEvent>.instance.AddEvent(LoginBroadcast.RecentServer_Init, Show);
        SingleInstance<UILoginBroadcastEvent>.instance.AddEvent(LoginBroadcast.RecentServer_Login, Connect);
    }

    void Start()
    {
        kefu.SetActive(true);
    }

    void OnDestroy()
    {
        SingleInstance<UILoginBroadcastEvent>.instance.RemoveEvent(LoginBroadcast.RecentServer_Init, Show);
        SingleInstance<UILoginBroadcastEvent>.instance.RemoveEvent(LoginBroadcast.RecentServer_Login, Connect);
    }

    #endregion

    private void Show()
    {
        // The empty-list hint does not end Show, so a remembered choice is still filled in behind
        // it.
        if (SingleInstance<ServerDataManager>.instance.servers.Count == 0)
        { 
            SingleInstance<UIManager>.instance.OpenUI<UICommonHint>(PanelShowStyle.Nomal)
                .SetHint(HintType.Sure, Helpers.Language(952711).Replace("/n", "\n"), Helpers.Language(70001), ()=>{
                    Application.Quit();
                });
        }

        ServerData choice = SingleInstance<ServerDataManager>.instance.choiceServer;
        if (choice != null)
        {
            // The name is split on ',' or ';' into code and display name, e.g. "S1,Alpha" gives
            // code "S1" and name "Alpha". A name with no separator becomes an empty code plus the
            // whole name, and any parts after the second are ignored.
            string[] serverCodeNines = choice.name.Split(new char[] { ',', ';' });
            if (serverCodeNines.Length == 1)
            {
                serverCodeNines = new string[] { string.Empty, choice.name };
            }
            m_change.text = Helpers.Language(760023);
            // The state picks the code's format text. States 10 and 1000 share 930107, state 100
            // hides the enter button, and unknown states show the raw code.
            switch (choice.state)
            {
                case 0://标准
                    m_areaCode.text = string.Format(Helpers.Language(930105), serverCodeNines[0]);
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNines[1]);
                    m_button.gameObject.SetActive(true);
                    break;
                case 1://推荐
                    m_areaCode.text = string.Format(Helpers.Language(930106), serverCodeNines[0]);
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNines[1]);
                    m_button.gameObject.SetActive(true);
                    break;
                case 10://火爆
                    m_areaCode.text = string.Format(Helpers.Language(930107), serverCodeNines[0]);
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNines[1]);
					m_button.gameObject.SetActive(true);
                    break;
                case 100://维护
                    m_areaCode.text = string.Format(Helpers.Language(930108), serverCodeNines[0]);
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNines[1]);
                    m_button.gameObject.SetActive(false);
                    break;
                case 1000://火爆
                    m_areaCode.text = string.Format(Helpers.Language(930107), serverCodeNines[0]);
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNines[1]);
                    m_button.gameObject.SetActive(true);
                    break;
                default:
                    m_areaCode.text = serverCodeNines[0];
                    m_name.text = string.Format(Helpers.Language(760022), serverCodeNines[1]);
                    m_button.gameObject.SetActive(true);
                    break;
            }
        }
    }

    /// <summary>
    /// ipPort is set only by ServerDataManager.ChoiceServerSuccess, so nothing is connected until
    /// that reply has arrived.
    /// </summary>
    private void Connect()
    {
        ls2c_sel_gameserver_ret ip = SingleInstance<ServerDataManager>.instance.ipPort;
        if (ip != null)
        {
            NetworkHelper.GameServiceConnection(ip.ip, ip.port);
            // MapServerLogin is not called here; it is handed to ActionList.SetGameServer.
            SingleInstance<ActionList>.instance.SetGameServer(MapServerLogin);
        }
    }

    /// <summary>
    /// Reads ipPort again rather than capturing it, so it uses whatever reply is stored when it
    /// runs; version is fixed at 1.
    /// </summary>
    private void MapServerLogin()
    {
        ls2c_sel_gameserver_ret ip = SingleInstance<ServerDataManager>.instance.ipPort;
        if (ip != null)
        {
            c2gs_login login = new c2gs_login();
            login.account_id = SingleInstance<GameGlobalData>.instance.userData.userId;
            login.sign = ip.sign;
            login.version = 1;
            SingleInstance<MapServer>.instance.Send(login, GameCode.cmd_c2gs_login);
            NetworkHelper.OpenHoldOn();
        }
    }

    #region 外部接口

    /// <summary>
    /// The state change happens before the SDK logout.
    /// </summary>
    public void LogOutOnClick()
    {
        SingleInstance<GameStateMachine>.instance.NextState(new GS_Login());
        MonoSingleInstanceDontDestroy<AllSDKManager>.instance.LoginOut();
    }

    public void NoticeOnClick()
    {
        SingleInstance<UIManager>.instance.OpenUI<UINotice>(PanelShowStyle.Nomal);
    }

    public void HelpShiftBtnOnClick()
    {
        MonoSingleInstanceDontDestroy<AllSDKManager>.instance.HelpShiftBtn(string.Empty, string.Empty, string.Empty);
    }

    public void ChangeOnClick()
    {
        SingleInstance<GameStateMachine>.instance.NextState(new GS_ChoieServer());//选服
    }

    /// <summary>
    /// Game.m_serverID is set before the request is sent; without a choice the click does nothing.
    /// </summary>
    public void EnterGameOnClick()
    {
        ServerData choice = SingleInstance<ServerDataManager>.instance.choiceServer;
        if (choice != null)
        {
            c2ls_request_sel_gameserver msg = new c2ls_request_sel_gameserver();
            msg.server_id = choice.id;
            Game.m_serverID = msg.server_id;
            SingleInstance<GlobalServer>.instance.Send(msg, GameCode.CMD_C2LS_RequestSelGameServer);
            NetworkHelper.OpenHoldOn();
        }
    }

    #endregion
}
