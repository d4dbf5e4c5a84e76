/*
 * Checks the sand city siege panel, the flag holders and the main screen's siege push against a
 * simulated server. Enter starts the game with a fixed server clock and an empty activity list.
 * The siege activity, read through Siege, is then fed by pushed messages. Panel tests open
 * UISandcastleControll, answer its open request and click views by path, checking the pages
 * switched and the award claims sent.
 */
using UnityEngine;
using SingleInstance;
using Xunit;
using static ServerHost;

public class SandCityWarTests
{
    /// <summary>
    /// Root of every siege panel view path.
    /// </summary>
    const string View_ = "UISandcastle(Clone)/";

    static SandCityWarActivityData Siege
    {
        get { return SingleInstance<ActivityManager>.instance.GetActivity(Activity_Type.SandCityWar) as SandCityWarActivityData; }
    }

    static UISandcastleControll Open()
    {
        UISandcastleControll ui = UI.OpenUI<UISandcastleControll>(PanelShowStyle.CenterScaleBigNomal);
        Until(() => View(ui, View_ + "Main") != null);
        Frames(2);
        return ui;
    }

    // The server's clock and its activity list, as entering the game gives them.
    static void Enter()
    {
        Start();
        // A fixed clock in ms since 1970, so end_time values built from Helpers.serverTime are the
        // same on every run.
        MonoSingleInstanceDontDestroy<WinMain>.instance.ServerTime = 1700000000000L;
        Push("gs2c_active_info", "{}");
    }

    [Fact]
    public void PanelOpensOnTheServersSiegeState()
    {
        Enter();
        UISandcastleControll ui = Open();
        Assert.NotNull(Request("c2gs_open_shabake"));
        // Host award 1 and winner award 2 must show the main page and the Re mark on RewardBtn.
        Push("gs2c_open_shabake", "{'war_round_type':2,'host_player_award':1,'winer_award':2,'end_time':" + (Helpers.serverTime + 125) + "}");
        Assert.True(View(ui, View_ + "Main").activeSelf);
        Assert.True(View(ui, View_ + "RewardBtn/Re").activeSelf);

        UICamera.Notify(View(ui, View_ + "RewardBtn"), "OnClick", null);
        Frames(1);
        // The reward button replaces the main page with the reward page.
        Assert.False(View(ui, View_ + "Main").activeSelf);
        Assert.Equal(Helpers.Language(Define.ID_SandCityWarRewardText0), Text(ui, View_ + "Reward/Text0"));
        // The host player's reward waits to be claimed; the winners' one is claimed already.
        Assert.True(View(ui, View_ + "Reward/award_2/Draw").activeSelf);
        Assert.True(View(ui, View_ + "Reward/award_3/GetOver").activeSelf);
        Assert.False(View(ui, View_ + "Reward/award_1/Draw").activeSelf);
        UICamera.Notify(View(ui, View_ + "Reward/award_2/Draw"), "OnClick", null);
        // Drawing award_2 sends its id 2.
        Assert.Contains("\"id\":2", Request("c2gs_get_shabake_award"));

        UICamera.Notify(View(ui, View_ + "Reward/Back"), "OnClick", null);
        Frames(1);
        // Back returns to the main page.
        Assert.True(View(ui, View_ + "Main").activeSelf);
    }

    [Fact]
    public void FlagHoldersFollowTheServer()
    {
        Enter();
        Push("gs2c_shabake_info", "{'league_names':['Alpha','','Gamma'],'end_time':0}");
        // The three names fill flags 1 to 3 in order, and the empty second name stays empty.
        Assert.Equal(("Alpha", "", "Gamma"), (Siege.league_name1, Siege.league_name2, Siege.league_name3));
        // Flag 30002 of the activity's args is the second flag.
        Push("gs2c_update_shabake_info", "{'id':30002,'league_name':'Beta'}");
        Assert.Equal("Beta", Siege.league_name2);

        UISandcastleControll ui = Open();
        // Round type 1 shows the second flag's holder, Beta, in Guild/Holder1.
        Push("gs2c_open_shabake", "{'war_round_type':1}");
        UICamera.Notify(View(ui, View_ + "GuildBtn"), "OnClick", null);
        Frames(1);
        Assert.Equal("挑战沙城失败：Beta", Text(ui, View_ + "Guild/Holder1"));
    }

    [Fact]
    public void PushCountsDownThePhase()
    {
        Enter();
        EnterScene();
        UIMain main = UI.OpenUI<UIMain>();
        Until(() => View(main, "UIMain(Clone)/SandPush") != null);
        Frames(2);
        // Opening asks for the schedule.
        Assert.NotNull(Request("c2gs_shabake_time"));
        GameObject push = View(main, "UIMain(Clone)/SandPush");
        Assert.False(push.activeSelf);
        // The label as the message leaves it: the countdown goes on with the real clock while frames run.
        string shown = null;
        // The handler ignores the event's arguments and only copies the label's text.
        System.Action<bool, int, int> read = (p, s, t) => shown = push.GetComponentInChildren<UILabel>().text;
        UIEventManager.instance.AddEvent(UIEventEnum.Guild_ShabakePush, read);
        Push("gs2c_shabake_time", "{'push':1,'state':2,'time':90}");
        UIEventManager.instance.RemoveEvent(UIEventEnum.Guild_ShabakePush, read);
        Assert.True(push.activeSelf);
        // Push 1, state 2 and time 90 show the push view, with the state's heading and 90 seconds
        // formatted by TimeToChineseStringForSandPush.
        Assert.Equal("城战报名\n" + TimeUtility.TimeToChineseStringForSandPush(90), shown);
    }
}
