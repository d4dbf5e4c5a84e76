using System;
using System.IO;
using SingleInstance;
using UnityEngine;
using Xunit;

// The login flow through the real client and the server stand-in on loopback (free ports).
public class LoginFlowTests : IDisposable
{
    readonly StringWriter m_log = new StringWriter();
    readonly StandInServer m_server;

    static UIManager UI { get { return SingleInstance<UIManager>.instance; } }

    public LoginFlowTests()
    {
        m_server = new StandInServer(TextWriter.Synchronized(m_log));
        m_server.Start("127.0.0.1", 0, "127.0.0.1", 0);
        NetworkHelper.settings = null;
        NetworkHelper.settings["loginPort"] = m_server.loginPort;
        EngineHost.Reset();
        UI.Destroy();
        SingleInstance<MapServer>.instance.Close();
        SingleInstance<GlobalServer>.instance.Close();
        StartScene.Load();
        Until(() => SingleInstance<GlobalServer>.instance.isConnected);
    }

    public void Dispose()
    {
        SingleInstance<MapServer>.instance.Close();
        SingleInstance<GlobalServer>.instance.Close();
        m_server.Stop();
        NetworkHelper.settings = null;
    }

    string Log { get { lock (m_log) return m_log.ToString(); } }

    static void Until(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++)
        {
            System.Threading.Thread.Sleep(10);
            EngineHost.Frame();
        }
        Assert.True(done());
    }

    static void Click(string path)
    {
        GameObject go = UITree.Find(path);
        Assert.NotNull(go);
        UICamera.Notify(go, "OnClick", null);
        EngineHost.Frame();
    }

    static string HintText()
    {
        return UITree.Find("UICommonHint(Clone)/Text").GetComponent<UILabel>().text;
    }

    static GameStateEnum State { get { return SingleInstance<GameStateMachine>.instance.CurrentState; } }

    [Fact]
    public void LoginServerListGameServerAndRoleCreation()
    {
        // The platform login result enters the game's own login path.
        new SDKInterface().GetLoginReturn(100, "tester01", "sign01");
        Until(() => State == GameStateEnum.Recent_Server && UITree.Find("UIRecentServer(Clone)/Btn_Enter") != null);
        Assert.Contains("<- c2ls_login_test {\"account\":\"tester01\",\"platform_id\":100,\"sign\":\"sign01\"", Log);
        Assert.Contains("<- c2ls_request_game_server_list {}", Log);
        Assert.Equal("@127.0.0.1", UITree.Find("UIRecentServer(Clone)/Name").GetComponent<UILabel>().text);

        Click("UIRecentServer(Clone)/Btn_Change");
        Until(() => UITree.Find("UIChoiceServer(Clone)/ServerPanel/Grid/Server") != null);
        Click("UIChoiceServer(Clone)/ServerPanel/Grid/Server");
        Until(() => State == GameStateEnum.Recent_Server && UITree.Find("UIRecentServer(Clone)/Btn_Enter") != null);

        Click("UIRecentServer(Clone)/Btn_Enter");
        Until(() => Log.Contains("<- c2gs_login "));
        Assert.Contains("<- c2ls_request_sel_gameserver {\"server_id\":1}", Log);
        Assert.Contains("<- c2gs_login {\"account_id\":1,\"sign\":\"1\",\"version\":1}", Log);

        // The account has no role: role creation, as the game login answer leads there.
        SingleInstance<GameStateMachine>.instance.NextState(new GS_CreateRole());
        Until(() => UITree.Find("UICreateRole(Clone)/Btn_Create") != null);

        // An empty name is refused with a hint and nothing is sent.
        Click("UICreateRole(Clone)/Btn_Create");
        Until(() => UITree.Find("UICommonHint(Clone)/Text") != null);
        Assert.Equal(Helpers.Language(902603), HintText());
        UI.CloseUI<UICommonHint>();

        UITree.Find("UICreateRole(Clone)/Name/Input").GetComponent<UIInput>().value = "Hero";
        Click("UICreateRole(Clone)/Careers/Assassin");
        Click("UICreateRole(Clone)/Btn_Create");
        Until(() => Log.Contains("-> gs2c_create_player_ret"));
        Assert.Contains("<- c2gs_create_player {\"name\":\"Hero\",\"career\":4}", Log);
        Assert.Equal(1, Log.Split("<- c2gs_create_player").Length - 1);

        // Entering, the server tells the role its tasks, the copies' runs left, the open activities
        // and the NPCs in view: the first main task is taken, the NPCs the first map's file places
        // stand in the scene, the copy window opened at once shows the runs of each tab's copy, and
        // the siege's holders it pushes are kept.
        Until(() => UITree.Find("UIChoiceRole(Clone)/Btn_Enter") != null);
        Assert.Equal(Helpers.Language(20014), UITree.Find("UIChoiceRole(Clone)/Roles/Role/Career").GetComponent<UILabel>().text);
        SingleInstance<TaskManager>.instance.Destroy();
        SingleInstance<CopyMapManager>.instance.Destroy();
        SingleInstance<ActivityManager>.instance.Destroy();
        Click("UIChoiceRole(Clone)/Btn_Enter");
        Until(() => UITree.Find("List/Button/Target") != null && SingleInstance<TaskManager>.instance.getList.Count > 0 && SingleInstance<CopyMapManager>.instance.m_infos != null);
        Assert.Equal(new[] { 100001 }, SingleInstance<TaskManager>.instance.getList.ConvertAll(t => t.taskId));
        System.Collections.Generic.ICollection<int> npcs = CacheScene.Get(1001).Get<NpcXmlConfig>().Data.Keys;
        Until(() => SingleInstance<NpcManager>.instance.dic.Count == npcs.Count);
        foreach (int npc in npcs)
            Assert.NotNull(SingleInstance<NpcManager>.instance.Find(npc));
        UI.OpenUI<UICopy>();
        Until(() => UITree.Find("UICopy(Clone)/Info/Chance") != null);
        Assert.Equal("1", UITree.Find("UICopy(Clone)/Info/Chance").GetComponent<UILabel>().text);
        Click("UICopy(Clone)/Tabs/Multi");
        Assert.Equal("2", UITree.Find("UICopy(Clone)/Info/Chance").GetComponent<UILabel>().text);
        Assert.Equal("sent", m_server.Push("gs2c_shabake_info", "{\"league_names\":[\"Alpha\"],\"end_time\":0}"));
        Func<string> holder = () => (SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.SandCityWar) as SandCityWarActivityData)?.league_name1;
        Until(() => holder() == "Alpha");
        Assert.Equal("Alpha", holder());
    }

    [Fact]
    public void FailedLoginShowsTheCodesHint()
    {
        // The server takes the connection on its own thread: it may not hold it yet.
        bool sent = false;
        Until(() => sent || (sent = m_server.Push("ls2c_login_ret", "{\"result\":-5}") == "sent"));
        Until(() => UITree.Find("UICommonHint(Clone)/Text") != null);
        Assert.Equal(SingleInstance<LanguageManager>.instance.GetValueById(20019), HintText());
    }
}
