/*
 * Exercises the endless tower panels, the team tower, and the tower and brave trials targets
 * against a simulated server. Fresh resets the tower singletons and sets the server clock. It then
 * pushes the enter-game messages, waits for the hero and main screen, zeroes gold and VIP, and
 * places the player on a map kind. Dispose calls Restore after each test because the player data,
 * map type and isEnterBoss flag are static and outlive a test. Tests open panels, click views by
 * path, read hints and floating messages, and check the requests sent and the state after each
 * pushed answer.
 */
using System.Collections.Generic;
using SingleInstance;
using UnityEngine;
using Xunit;
using static ServerHost;

public class PurgatoryTests : System.IDisposable
{
    /// <summary>
    /// Root of the normal tower page. View paths below are appended to it.
    /// </summary>
    const string Normal = "UIEndlessPurgatory(Clone)/Normal/";

    static EndlessPurgatoryManager Tower { get { return SingleInstance<EndlessPurgatoryManager>.instance; } }

    /// <summary>
    /// The game started and connected, with no tower progress yet and a player of career 1 (its
    /// rewards) standing on the given map kind.
    /// </summary>
    internal static void Fresh(CommonEnum.Map_Type map = CommonEnum.Map_Type.World_Map)
    {
        Start();
        // The server's clock (ms since 1970), as the game takes it from the server.
        MonoSingleInstanceDontDestroy<WinMain>.instance.ServerTime = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // Destroying both singletons drops progress from earlier tests, so every test starts at
        // floor 1 with no record.
        SingleInstance<EndlessPurgatoryManager>.instance.Destroy();
        SingleInstance<CurrentPurgatoryData>.instance.Destroy();
        // The game entered with a level 1 warrior on map 1001: the main screen and the hero are up.
        Push("gs2c_player_property", "{'player_id':7,'name':'hero','career':1,'level':1,'hp':1000,'hp_total':1000,'mp':500,'mp_total':500,'speed':350}");
        Push("gs2c_enter_game_ret", "{'map_data_id':1001,'x':9000,'y':9000}");
        Push("gs2c_change_map", "{'map_id':1001,'line_id':1}");
        // Waits for the hero's mesh and the main screen that the enter messages bring up, before
        // anything reads them.
        Until(() => MainCharacter.instance != null && MainCharacter.instance.m_control.m_meshController != null);
        Until(() => UI.GetUI<UIMain>() != null && View(UI.GetUI<UIMain>(), "UIMain(Clone)") != null);
        Frames(2);
        // Gold and VIP are zeroed after entering, so purchase and promote steps start unable to
        // pay until a test gives gold.
        Helpers.playerData.VipLevel = 0;
        Helpers.playerData.m_gold = 0;
        // The map kind is set directly. Passing Tower, TeamTower or BraveTrials lets messages for
        // those maps be checked without entering a copy.
        SceneHelper.s_currentMapType = map;
    }

    /// <summary> What the tests set on the player goes back for the tests after. </summary>
    internal static void Restore()
    {
        // Resets every field Fresh or the tests change: VIP, gold and level to zero, map type to
        // None, and isEnterBoss back to true.
        Helpers.playerData.VipLevel = 0;
        Helpers.playerData.m_gold = 0;
        Helpers.playerData.m_info.m_level = 0;
        SceneHelper.s_currentMapType = CommonEnum.Map_Type.None;
        GameGlobalData.instance.isEnterBoss = true;
    }

    public void Dispose()
    {
        Restore();
    }

    internal static T Open<T>(string view) where T : MonoBehaviour, IUIPanel
    {
        // Opens the panel, waits for the view at the given path to exist, then lets three frames
        // pass for it to fill in.
        T ui = UI.OpenUI<T>(PanelShowStyle.CenterScaleBigNomal);
        Until(() => View(ui, view) != null);
        Frames(3);
        return ui;
    }

    internal static void Click(Component panel, string path)
    {
        UICamera.Notify(View(panel, path), "OnClick", null);
        Frames(2);
    }

    /// <summary> The open hint's text; its right-hand (confirm) button is pressed when asked. </summary>
    internal static string Hint(bool confirm = false)
    {
        UICommonHint hint = null;
        // The assignment inside the condition keeps the found hint for the reads below. The wait
        // also needs the hint active and its Text view present.
        Until(() => (hint = UI.GetUI<UICommonHint>()) != null && hint.gameObject.activeSelf && View(hint, "UICommonHint(Clone)/Text") != null);
        string text = Text(hint, "UICommonHint(Clone)/Text");
        if (confirm)
            Click(hint, "UICommonHint(Clone)/Right");
        return text;
    }

    /// <summary> The floating messages (NewMessage) the game shows while the action runs. </summary>
    internal static List<string> Messages(System.Action action)
    {
        // Subscribes to NewMessage only while the action runs, so messages from other steps are
        // not collected. Holding the delegate in add lets the same one be removed.
        List<string> messages = new List<string>();
        System.Action<string> add = messages.Add;
        UIEventManager.instance.AddEvent<string>(UIEventEnum.NewMessage, add);
        action();
        UIEventManager.instance.RemoveEvent<string>(UIEventEnum.NewMessage, add);
        return messages;
    }

    [Fact]
    public void PanelShowsTheFloorAndCountsAndAChallengeEntersIt()
    {
        Fresh();
        UIEndlessPurgatory ui = Open<UIEndlessPurgatory>("UIEndlessPurgatory(Clone)");
        // A fresh tower shows floor 1 through format 10027, 1000 on FightingLabel, 3 challenges
        // left and the first reward slot, with the Last view hidden.
        Assert.Equal(string.Format(Helpers.Language(10027), 1), Text(ui, Normal + "LayerNumber"));
        Assert.Equal("1000", Text(ui, Normal + "FightingLabel"));
        Assert.Equal("3", Text(ui, Normal + "SurplusLabel"));
        Assert.True(View(ui, Normal + "Rewards/Prop0").activeSelf);
        Assert.False(View(ui, Normal + "Last").activeSelf);

        // A type 0 challenge count updates the open panel in place, from 3 to 2.
        Push("gs2c_tower_challenge_num", "{'type':0,'left_num':2}");
        Assert.Equal("2", Text(ui, Normal + "SurplusLabel"));

        Click(ui, Normal + "Dekaron");
        // Challenging floor 1 sends copy 101 with enter_type 1. It records floor 1 as current,
        // with a target of 5 for the first monster, and hides the panel.
        Assert.Contains("\"copy_id\":101,\"enter_type\":1", Request("c2gs_pre_enter_copy_map"));
        CurrentPurgatoryData floor = SingleInstance<CurrentPurgatoryData>.instance;
        Assert.Equal(1, floor.current);
        Assert.Equal(5, floor.monster[0].targetNumber);
        Assert.False(ui.gameObject.activeSelf);
    }

    [Fact]
    public void AClearedFloorRaisesTheRecordAndShowsTheResult()
    {
        Fresh(CommonEnum.Map_Type.Tower);
        // Set(1) loads floor 1's data, so the kill count pushed next has a monster entry to
        // update.
        SingleInstance<CurrentPurgatoryData>.instance.Set(1);
        // Type 0 counts kills of the first monster, so count 3 lands in monster[0].
        Push("gs2c_copy_monster_count", "{'type':0,'count':3}");
        Assert.Equal(3, SingleInstance<CurrentPurgatoryData>.instance.monster[0].currentNumber);

        // Clearing floor 1 moves the current floor to 2 and the record to 1.
        Push("gs2c_copy_complete", "{}");
        Assert.Equal(2, Tower.currentLayer);
        Assert.Equal(1, Tower.maxLayer);
        Until(() => UI.GetUI<UIPurgatorySuccess>() != null && View(UI.GetUI<UIPurgatorySuccess>(), "UIPurgatorySuccess(Clone)") != null);
        UIPurgatorySuccess result = UI.GetUI<UIPurgatorySuccess>();
        Frames(2);
        Assert.Equal(Helpers.Language(400020), Text(result, "UIPurgatorySuccess(Clone)/Next/Label"));
        // The star grade is hidden on a normal tower clear; the team tower test shows it.
        Assert.False(View(result, "UIPurgatorySuccess(Clone)/Star").activeSelf);

        // The next floor is floor 2 (copy 102).
        Click(result, "UIPurgatorySuccess(Clone)/Next");
        Assert.Contains("\"copy_id\":102", Request("c2gs_pre_enter_copy_map"));
    }

    [Fact]
    public void PromoteAsksForTheGoldAndTheAnswerRaisesTheBonus()
    {
        Fresh();
        UIEndlessPurgatory ui = Open<UIEndlessPurgatory>("UIEndlessPurgatory(Clone)");
        // The first promote costs 10.
        Assert.Equal("10", Text(ui, Normal + "Spend"));

        // Without the gold the code's own notice shows, and nothing is asked.
        Click(ui, Normal + "SureBuy");
        Assert.Equal(Helpers.Language(100016), Hint());
        // Left closes the notice without confirming.
        Click(UI.GetUI<UICommonHint>(), "UICommonHint(Clone)/Left");
        Assert.False(Sent("c2gs_tower_promote"));

        // With 100 gold the promote asks for confirmation, and pressing Right sends the request.
        Helpers.playerData.m_gold = 100;
        Click(ui, Normal + "SureBuy");
        Assert.Equal("是否花费10元宝提升5点元素亲和？", Hint(true));
        Assert.NotNull(Request("c2gs_tower_promote"));
        // promote_num 1 shows a bonus of 5 through format 10029 and raises the next cost from 10
        // to 20.
        Push("gs2c_tower_promote", "{'type':0,'ret_code':0,'promote_num':1}");
        Assert.Equal(string.Format(Helpers.Language(10029), 5), Text(ui, Normal + "PlusLabel"));
        Assert.Equal("20", Text(ui, Normal + "Spend"));
    }

    [Fact]
    public void PastTheRecordTheButtonResetsAndWithinItItSweeps()
    {
        Fresh();
        // Level 40 allows sweeping. Two successes from floor 1 leave the current floor at 3 and
        // the record at 2, so the button reads 10203 and resets.
        Helpers.playerData.m_info.m_level = 40;
        Tower.DekaronSuccess();
        Tower.DekaronSuccess();
        UIEndlessPurgatory ui = Open<UIEndlessPurgatory>("UIEndlessPurgatory(Clone)");
        Assert.Equal(Helpers.Language(10203), Text(ui, Normal + "Sweeps/Label"));

        Click(ui, Normal + "Sweeps");
        Assert.NotNull(Request("c2gs_tower_reset"));
        Push("gs2c_tower_reset", "{'ret_code':0}");
        // The reset brings the current floor back to 1, within the record, so the button now reads
        // 10038 and sweeps.
        Assert.Equal(1, Tower.currentLayer);
        Assert.Equal(Helpers.Language(10038), Text(ui, Normal + "Sweeps/Label"));

        Click(ui, Normal + "Sweeps");
        Assert.NotNull(Request("c2gs_tower_sweep"));
        Push("gs2c_tower_sweep", "{'ret_code':0}");
        // The sweep clears floors 1 and 2: the current floor goes from 1 to 3 and two sweep
        // entries are kept.
        Assert.Equal(3, Tower.currentLayer);
        Assert.Equal(2, Tower.sweeps.Count);
        Until(() => UI.GetUI<UIPurgatorySweeps>() != null && View(UI.GetUI<UIPurgatorySweeps>(), "UIPurgatorySweeps(Clone)") != null);
        // Thirty frames pass before the second entry, Sweep1, is checked.
        Frames(30);
        UIPurgatorySweeps sweeps = UI.GetUI<UIPurgatorySweeps>();
        Assert.True(View(sweeps, "UIPurgatorySweeps(Clone)/List/Sweep1").activeSelf);
        Assert.Equal(Helpers.Language(920202), Text(sweeps, "UIPurgatorySweeps(Clone)/List/Sweep1/Name"));
    }

    [Fact]
    public void ALossOnTheTowerShowsTheFailPanelAndLeaving()
    {
        Fresh(CommonEnum.Map_Type.Tower);
        // A type 0 fail marks the result as the normal tower's.
        Push("gs2c_tower_fail", "{'type':0}");
        Until(() => UI.GetUI<UIPurgatoryFail>() != null && View(UI.GetUI<UIPurgatoryFail>(), "UIPurgatoryFail(Clone)") != null);
        UIPurgatoryFail fail = UI.GetUI<UIPurgatoryFail>();
        Frames(2);
        Assert.Equal(Purgatory_Type.Normal, Tower.resultType);
        Assert.Equal("10", Text(fail, "UIPurgatoryFail(Clone)/Count"));
        Click(fail, "UIPurgatoryFail(Clone)/Buttons/Leave");
        Assert.NotNull(Request("c2gs_pre_leave_copy_map"));
        // Leaving sends the leave request and leaves Tower.delay null.
        Assert.Null(Tower.delay);
        // The main screen's buttons stay shown after the result.
        Assert.NotNull(UITree.Find("TopRightButtons/Back/Grid/FightTower"));
    }

    [Fact]
    public void TheTeamTowerCountsWavesAndGradesTheClear()
    {
        Fresh(CommonEnum.Map_Type.TeamTower);
        // Wave 2 of type 1 sets the team record to 2.
        Push("gs2c_team_copy_wave", "{'wave':2,'type':1,'end_time':0}");
        Assert.Equal(2, Tower.teamMaxLayer);
        // Star 2 is expected as the grade "SS" on the success panel, and two team props are held.
        Push("gs2c_team_copy_award", "{'star':2}");
        Assert.Equal(Purgatory_Type.Team, Tower.resultType);
        Until(() => UI.GetUI<UIPurgatorySuccess>() != null && View(UI.GetUI<UIPurgatorySuccess>(), "UIPurgatorySuccess(Clone)") != null);
        Frames(2);
        Assert.Equal("SS", Text(UI.GetUI<UIPurgatorySuccess>(), "UIPurgatorySuccess(Clone)/Star"));
        Assert.Equal(2, Tower.teamProp.Count);
    }

    [Fact]
    public void SweepingNeedsTheLevelOrVipAndARecord()
    {
        Fresh();
        UIEndlessPurgatory ui = Open<UIEndlessPurgatory>("UIEndlessPurgatory(Clone)");
        // Below the sweep level the click only shows the level tip. At level 40 it shows text
        // 400025 instead, since a fresh tower has no record. Neither click sends a sweep.
        Assert.Equal(new[] { Tower.sweepLevelTips }, Messages(() => Click(ui, Normal + "Sweeps")));
        Helpers.playerData.m_info.m_level = 40;
        Assert.Equal(new[] { Helpers.Language(400025) }, Messages(() => Click(ui, Normal + "Sweeps")));
        Assert.False(Sent("c2gs_tower_sweep"));
    }

    [Fact]
    public void NoChallengeLeftOffersAPurchaseUntilTheVipLimit()
    {
        Fresh();
        // With no challenges left, the challenge button offers to buy one.
        Push("gs2c_tower_challenge_num", "{'type':0,'left_num':0}");
        UIEndlessPurgatory ui = Open<UIEndlessPurgatory>("UIEndlessPurgatory(Clone)");
        // Gold is given so the purchase is offered rather than refused. Confirming sends the buy,
        // and the answer raises the count from 0 to 1.
        Helpers.playerData.m_gold = 100;
        Click(ui, Normal + "Dekaron");
        Hint(true);
        Assert.NotNull(Request("c2gs_buy_copy_map_cd"));
        Push("gs2c_buy_copy_map_cd", "{'type':0,'ret_code':0}");
        Assert.Equal("1", Text(ui, Normal + "SurplusLabel"));

        // VIP 0 buys once a day: with the try used up, the limit notice shows.
        Push("gs2c_tower_challenge_num", "{'type':0,'left_num':0}");
        Click(ui, Normal + "Dekaron");
        Assert.Equal(Helpers.Language(10045), Hint());
        Assert.False(Sent("c2gs_buy_copy_map_cd"));
    }

    /// <summary> The main screen's target panels (TargetManager's), opened for the map kind. </summary>
    static TargetManager Targets()
    {
        // Raises OpenTarget, waits two frames and takes the scene's TargetManager. The map kind
        // set by Fresh decides which target view shows.
        UIEventManager.instance.OnEvent(UIEventEnum.OpenTarget);
        Frames(2);
        return Object.FindObjectOfType<TargetManager>();
    }

    [Fact]
    public void OnTheTowerTheTargetShowsTheFloorsKills()
    {
        Fresh();
        UIEndlessPurgatory ui = Open<UIEndlessPurgatory>("UIEndlessPurgatory(Clone)");
        Click(ui, Normal + "Dekaron");
        // Entering copy 101 on map 3001 changes the map type to Tower, which switches the target
        // to its Purgatory view.
        Push("gs2c_pre_enter_copy_map", "{'ret':1,'copy_id':101,'x':5000,'y':0,'z':5000}");
        Push("gs2c_change_map", "{'map_id':3001,'line_id':1,'end_time':0}");
        Until(() => SceneHelper.s_currentMapType == CommonEnum.Map_Type.Tower);
        Frames(5);
        TargetManager main = Object.FindObjectOfType<TargetManager>();
        Assert.True(View(main, "Purgatory").activeSelf);
        Assert.Equal("怪物30001", Text(main, "Purgatory/Name0"));
        // Floor 1 fills two monster slots, so the third name slot stays hidden.
        Assert.False(View(main, "Purgatory/Name2").activeSelf);
        // Type 1 counts the second monster. 1 of 1 reaches the target and the label turns green.
        Push("gs2c_copy_monster_count", "{'type':1,'count':1}");
        Assert.Equal("1/1", Text(main, "Purgatory/Number1"));
        Assert.Equal(new Color(0, 1, 0), View(main, "Purgatory/Number1").GetComponent<UILabel>().color);

        // Floor 2 is on the same map: entering it, the target shows its own kills, none yet.
        Push("gs2c_copy_complete", "{}");
        Until(() => UI.GetUI<UIPurgatorySuccess>() != null && View(UI.GetUI<UIPurgatorySuccess>(), "UIPurgatorySuccess(Clone)/Next") != null);
        Click(UI.GetUI<UIPurgatorySuccess>(), "UIPurgatorySuccess(Clone)/Next");
        Push("gs2c_pre_enter_copy_map", "{'ret':1,'copy_id':102,'x':5000,'y':0,'z':5000}");
        Push("gs2c_change_map", "{'map_id':3001,'line_id':1,'end_time':0}");
        // Polls until floor 2's second count shows 0 of 1 through format 70127, because the map
        // stays the same and only the copy changes.
        Until(() => Text(main, "Purgatory/Number1") == string.Format(Helpers.Language(70127), 0, 1));
        Assert.Equal(string.Format(Helpers.Language(70127), 0, 1), Text(main, "Purgatory/Number1"));
    }

    [Fact]
    public void TheTeamTowerTargetCountsWavesAndClaimsAWavesReward()
    {
        Fresh(CommonEnum.Map_Type.TeamTower);
        TargetManager main = Targets();
        // On the team tower the target opens with its Extend list of wave rewards shown.
        Assert.True(View(main, "TeamPurgatory/Extend").activeSelf);
        Push("gs2c_team_copy_wave", "{'wave':2,'type':0,'end_time':0}");
        // Wave 2 of type 0 shows as 2 of 3.
        Assert.Equal("2/3", Text(main, "TeamPurgatory/LayerLabel"));

        // Wave 1 is reached: its reward is claimed once.
        Click(main, "TeamPurgatory/Extend/Page1/Item1");
        // The click sends wave_cnt 1. The server's ok then shows the item's State mark and hides
        // Select.
        Assert.Contains("\"wave_cnt\":1", Request("c2gs_teamcopy_wave_cnt"));
        Push("gs2c_receive_team_copy_awards_ok", "{'wave_cnt':1}");
        Assert.True(View(main, "TeamPurgatory/Extend/Page1/Item1/State").activeSelf);
        Assert.False(View(main, "TeamPurgatory/Extend/Page1/Item1/Select").activeSelf);
    }

    [Fact]
    public void TheBraveTrialsTargetShowsItsDropAndTimeLeft()
    {
        Fresh(CommonEnum.Map_Type.BraveTrials);
        TargetManager main = Targets();
        // A brave trials definition built here, with one prop of count 5, which the target shows
        // as Prop0's number.
        ActivityDef def = new ActivityDef { m_iD = 90, m_detailType = (int)Activity_Type.BraveTrials, m_props = "20000001,5", m_times = "", m_args = "" };
        ActivityDataBase data = ActivityDataBase.Build(def);
        // Opened 10 seconds ago and ending 600 seconds from now, so the countdown shows 10 minutes
        // 0 seconds.
        data.WillOpen((int)Helpers.serverTime - 10, (int)Helpers.serverTime + 600);
        Frames(2);
        Assert.Equal("5", Text(main, "BraveTrials/Prop0/Number"));
        Assert.Equal("剩余时间：10分0秒", Text(main, "BraveTrials/Countdown"));
    }

    [Fact]
    public void ABraveTrialsOpenBeforeTheMainScreenShowsInItsTarget()
    {
        // Unlike Fresh, the activity list arrives before the enter messages, so the target must
        // pick up an activity already open when the main screen appears.
        Start();
        MonoSingleInstanceDontDestroy<WinMain>.instance.ServerTime = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        long now = Helpers.serverTime;
        // Activity 30 runs from 10 seconds before now to 600 after.
        Push("gs2c_active_info", "{'type':1,'ids':[{'id':30,'start_time':" + (now - 10) + ",'end_time':" + (now + 600) + ",'extendshowtime':0}]}");
        Push("gs2c_player_property", "{'player_id':7,'name':'hero','career':1,'level':1,'hp':1000,'hp_total':1000,'mp':500,'mp_total':500,'speed':350}");
        Push("gs2c_enter_game_ret", "{'map_data_id':4001,'x':9000,'y':9000}");
        Push("gs2c_change_map", "{'map_id':4001,'line_id':1}");
        TargetManager main = null;
        Until(() => (main = Object.FindObjectOfType<TargetManager>()) != null && View(main, "BraveTrials").activeSelf);
        Frames(2);
        Assert.Equal("5", Text(main, "BraveTrials/Prop0/Number"));
        // Text 400035's "/n" markers become newlines first. The pattern then allows 10 or 9
        // minutes and any seconds, because time passes while frames run.
        Assert.Matches("^" + string.Format(Helpers.Language(400035).Replace("/n", "\n"), "(10|9)", "[0-9]+") + "$", Text(main, "BraveTrials/Countdown"));
    }
}
