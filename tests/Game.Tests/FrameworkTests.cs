/*
 * Exercises shared runtime services against the scripted server and frame stepping. Most tests
 * first call Start or MainUITests.EnterGame, then push messages or raise UIEventManager events.
 * They check the UI tree through UITree paths, music and sound players through AudioManager, or
 * singletons' fields. The message pool and debug window tests touch only their own objects and
 * need no setup.
 */
using ProtoNetWorkMessage;
using SingleInstance;
using UnityCommon.AudioPlay;
using UnityCommon.ResLoader;
using UnityEngine;
using Xunit;
using static ServerHost;

// The framework's jobs as the program runs them: resources by key, sounds, map loading, tips,
// the hold-on and progress dialogs, the network check and the player's own messages.
public class FrameworkTests
{
    static AudioManager Audio { get { return AudioManager.instance; } }

    static AudioSource Source(MusicUnitBase player)
    {
        // Returns null when there is no player, so Until conditions can poll before a sound exists
        // without throwing.
        return player != null ? player.GetComponent<AudioSource>() : null;
    }

    static GameObject Find(string path)
    {
        return UITree.Find(path);
    }

    static void Click(string path)
    {
        UICamera.Notify(Find(path), "OnClick", null);
        // Three frames let the clicked view open or close its children before paths are checked.
        Frames(3);
    }

    [Fact]
    public void AResourceByKeyIsLoadedOnceForAllItsCallersAndAnswersEachOnce()
    {
        Start();
        string path = ResourcePathHelper.GetPath("UICommonHint").Path;
        int first = 0, second = 0;
        // Both calls ask for the same path, and the second gets the same creater (Assert.Same).
        // Its fourth argument, 1, reaches its callback as o, so second sums the user data passed
        // rather than counting calls.
        ResourceCreater a = ResourceSystem.CreateResource<ResourceCreater, ResourceLoader>(path, (c, o) => first++, null, null);
        ResourceCreater b = ResourceSystem.CreateResource<ResourceCreater, ResourceLoader>(path, (c, o) => second += (int)o, null, 1);
        Assert.Same(a, b);
        Frames(5);
        Assert.Equal(1, first);
        Assert.Equal(1, second);
        Assert.Equal("UICommonHint", a.GetObject<GameObject>().name);

        // A caller coming after the load is answered on the next pass; the earlier ones not again.
        ResourceSystem.CreateResource<ResourceCreater, ResourceLoader>(path, (c, o) => second += (int)o, null, 10);
        Frames(2);
        Assert.Equal(1, first);
        Assert.Equal(11, second);
    }

    [Fact]
    public void AMessageRaisedByTheCodeFloatsOverThePanelsForAWhile()
    {
        Start();
        UIEventManager.instance.OnEvent<string>(UIEventEnum.NewMessage, "not enough gold");
        Frames(1);
        Assert.Equal("not enough gold", Find("FloatMessage/Text").GetComponent<UILabel>().text);
        // Ninety frames after the event, the floating label is gone from the tree.
        Frames(3 * 30);
        Assert.Null(Find("FloatMessage/Text"));
    }

    [Fact]
    public void ASoundByIdPlaysThroughTheAudioManagerUntilItsClipEnds()
    {
        Start();
        // The id resolves to the clip named SFX_Hint, as the checks below require. The test polls
        // until that source is playing.
        AudioPlayHelper.PlaySFX(4004);
        Until(() => Source(Audio.GetSFX("SFX_Hint")) != null && Source(Audio.GetSFX("SFX_Hint")).isPlaying);
        AudioSource source = Source(Audio.GetSFX("SFX_Hint"));
        Assert.Equal("SFX_Hint", source.clip.name);
        Assert.False(source.loop);

        // The clip lasts half a second; then its player is gone.
        Frames(10);
        Assert.NotNull(Audio.GetSFX("SFX_Hint"));
        Frames(10);
        Assert.Null(Audio.GetSFX("SFX_Hint"));
    }

    [Fact]
    public void MusicLoopsOneTrackAtATimeAndTurningItOffAndOnPlaysTheLastOneAgain()
    {
        Start();
        AudioPlayHelper.PlayMusic(4034, true);
        Until(() => Source(Audio.GetAudioPlayer("heartbeat")) != null && Source(Audio.GetAudioPlayer("heartbeat")).isPlaying);
        Assert.True(Source(Audio.GetAudioPlayer("heartbeat")).loop);

        // After a play with the second argument false, the heartbeat player is gone while
        // m_bgAudioName still holds heartbeat.
        AudioPlayHelper.PlayMusic("SFX_Hint", false);
        Assert.Null(Audio.GetAudioPlayer("heartbeat"));
        Assert.Equal("heartbeat", AudioPlayHelper.m_bgAudioName);
        AudioPlayHelper.SetMusicVol(0.25f);
        Assert.Equal(0.25f, Source(Audio.GetAudioPlayer("SFX_Hint")).volume);

        // Turning music off removes the player. Turning it on brings back SFX_Hint, the last track
        // played, still at volume 0.25.
        Audio.SetIsPlayerMusic(false);
        Assert.Null(Audio.GetAudioPlayer("SFX_Hint"));
        Audio.SetIsPlayerMusic(true);
        Until(() => Source(Audio.GetAudioPlayer("SFX_Hint")) != null && Source(Audio.GetAudioPlayer("SFX_Hint")).isPlaying);
        Assert.Equal(0.25f, Source(Audio.GetAudioPlayer("SFX_Hint")).volume);
    }

    [Fact]
    public void AMapChangeRunsTheLoadingPanelAndTheMainScreenShowsTheNewMap()
    {
        MainUITests.EnterGame();
        MapData map = GameGlobalData.instance.mapData;
        Push("gs2c_pre_changemap_at_transport", "{'ret':1,'map_data_id':1002,'x':5000,'y':4000,'z':0}");
        Push("gs2c_change_map", "{'map_id':1002,'line_id':1}", 0);
        Until(() => UI.GetUI<UILoading>() != null);
        // While the loading panel is up, the map is still marked as changing and loading is not
        // yet complete (0).
        Assert.True(map.m_isChangingMap);
        Assert.Equal(0, LoadingData.instance.isLoadingComplete);

        // The wait needs both the flag cleared and the panel closed, so the completion value below
        // is read after the panel ends.
        Until(() => !map.m_isChangingMap && UI.GetUI<UILoading>() == null);
        // The panel's bar was filled, and the new scene's character is there.
        Assert.Equal(1, LoadingData.instance.isLoadingComplete);
        Assert.NotNull(MainCharacter.instance.m_control);
        // Both the map label and the map name banner must show map 1002's language text.
        string name = Helpers.Language(MapconfigDefManager.instance.GetDataByID(1002).m_mapName);
        Assert.Equal(name, MainUITests.Label("Map/Name"));
        Assert.Equal(name, MainUITests.Label("MapName/Show/Name"));
    }

    [Fact]
    public void TheBouncedTipShowsTheNextUnlockAndDropsAgain()
    {
        // The server gives the player's tasks before the main screen (the tip counts them).
        Start();
        // The task and tips singletons are destroyed so that the task list pushed next rebuilds
        // them before the game is entered.
        TaskManager.instance.Destroy();
        TipsManager.instance.Destroy();
        Push("gs2c_task_list", "{'tasks':[{'task_id':100001,'progress':0}],'complete_ids':[]}");
        Push("gs2c_enter_game_ret", "{'map_data_id':1001,'x':9000,'y':9000,'z':0}");
        Push("gs2c_player_property", "{'player_id':101,'name':'Hero','level':1,'career':1,'hp':1000,'hp_total':1000}");
        Push("gs2c_change_map", "{'map_id':1001,'line_id':1}");
        MainUITests.WaitFor(() => Find("TipsBounced/Bt/Icon") != null);
        Assert.Equal("unlock_skill", Find("TipsBounced/Bt/Icon").GetComponent<UISprite>().spriteName);
        Assert.Null(Find("TipsBounced/Panel"));

        Click("TipsBounced/Bt");
        Assert.Equal(Helpers.Language(860001), MainUITests.Label("TipsBounced/Panel/Des"));
        // The condition text is language entry 860101 formatted with 3.
        Assert.Equal(string.Format(Helpers.Language(860101), 3), MainUITests.Label("TipsBounced/Panel/Condition"));
        Click("TipsBounced/Panel/Close");
        Frames(15);
        Assert.Null(Find("TipsBounced/Panel"));

        // Back to the role choice and in again, the task's tip is still the one shown.
        Push("gs2c_return_select_role", "{'player_list':[{'player_id':101,'name':'Hero','level':1,'career':1}]}");
        MainUITests.WaitFor(() => Find("UIChoiceRole(Clone)") != null);
        Push("gs2c_enter_game_ret", "{'map_data_id':1001,'x':9000,'y':9000,'z':0}");
        Push("gs2c_change_map", "{'map_id':1001,'line_id':1}");
        MainUITests.WaitFor(() => Find("TipsBounced/Bt/Icon") != null);
        Frames(5);
        Assert.Equal("unlock_skill", Find("TipsBounced/Bt/Icon").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void ABottomReminderShowsItsSlotUntilItIsCleared()
    {
        MainUITests.EnterGame();
        Assert.Null(Find("BottomInfoTips/Grid/Mail"));
        // The Mail slot exists only while its reminder is set true; setting it false removes it
        // from the tree.
        UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.Mail, true);
        Assert.NotNull(Find("BottomInfoTips/Grid/Mail"));
        UIEventManager.instance.OnEvent<BottomRemindType, bool>(UIEventEnum.BottomReminds, BottomRemindType.Mail, false);
        Assert.Null(Find("BottomInfoTips/Grid/Mail"));
    }

    [Fact]
    public void TheStatusBarShowsTheBatteryAndTheConnection()
    {
        MainUITests.EnterGame();
        // No battery file here: the device is asked and the last known level shows.
        Assert.Equal(1f, Find("BatteryTimePing/Battery").GetComponent<UISprite>().fillAmount);
        UIEventManager.instance.OnEvent<int>(UIEventEnum.BatteryChange, 45);
        // A level of 45 gives a fill of 0.45, compared to three decimal places.
        Assert.Equal(0.45f, Find("BatteryTimePing/Battery").GetComponent<UISprite>().fillAmount, 3);
        UIEventManager.instance.OnEvent<long>(UIEventEnum.PingValue, 100);
        // A ping of 100 shows the bar named 3 but no bar named 4.
        Assert.NotNull(Find("BatteryTimePing/Pings/3"));
        Assert.Null(Find("BatteryTimePing/Pings/4"));
    }

    [Fact]
    public void LeavingThePlayForTheRolesWaitsOnTheHoldOnUntilTheServerAnswers()
    {
        MainUITests.EnterGame();
        // Leaving from GamePlay sends the return request at once and opens the HoldOn dialog,
        // whose spinner the test waits for.
        NetworkHelper.ChoiceRole(NetworkHelper.State.GamePlay);
        Assert.NotNull(Request("c2gs_return_select_role"));
        Until(() => Find("HoldOn(Clone)/Circle") != null);

        Push("gs2c_return_select_role", "{'player_list':[{'player_id':101,'name':'Hero','level':3,'career':1,'sex':0}]}");
        Until(() => Find("UIChoiceRole(Clone)/Roles/Role/Name") != null);
        // The role list built from the answer and the closed HoldOn show that the wait ended with
        // the reply. The state machine is then in Choice_Role.
        Assert.Null(Find("HoldOn(Clone)"));
        Assert.Equal(GameStateEnum.Choice_Role, SingleInstance<GameStateMachine>.instance.CurrentState);
        Assert.Equal("Hero", MainUITests.Label("UIChoiceRole(Clone)/Roles/Role/Name"));
    }

    [Fact]
    public void AHoldOnWithoutAnswerGivesUpAfterItsWaitAndItsSpinnerWaitsAMomentWhenOpenedAgain()
    {
        Start();
        NetworkHelper.OpenHoldOn();
        Until(() => Find("HoldOn(Clone)/Circle") != null);
        // After 270 frames with no answer, the HoldOn is gone and the common hint shows language
        // entry 404023.
        Frames(9 * 30);
        Assert.Null(Find("HoldOn(Clone)"));
        Assert.Equal(LanguageManager.instance.GetValueById(404023), MainUITests.Label("UICommonHint(Clone)/Text"));

        // Waits under 0.3 seconds show no spinner.
        NetworkHelper.OpenHoldOn();
        Frames(5);
        // Five frames in, the dialog exists without its Circle; ten frames later the Circle is
        // there.
        Assert.NotNull(Find("HoldOn(Clone)"));
        Assert.Null(Find("HoldOn(Clone)/Circle"));
        Frames(10);
        Assert.NotNull(Find("HoldOn(Clone)/Circle"));
    }

    [Fact]
    public void UnansweredHeartbeatsResendAndHoldOnWhileAnAnswerCancelsTheWait()
    {
        Start();
        NetworkCheck check = NetworkCheck.instance;
        check.OpenHeartbeat();
        // Five beats are sent and one answer is received; 120 frames later no HoldOn is shown.
        for (int i = 0; i < 5; i++)
            check.SendHeartbeat();
        check.ReceiveHeartbeat();
        Frames(4 * 30);
        Assert.Null(Find("HoldOn(Clone)"));

        // Five more beats with no answer: after 60 frames there is still no HoldOn.
        for (int i = 0; i < 5; i++)
            check.SendHeartbeat();
        Frames(2 * 30);
        Assert.Null(Find("HoldOn(Clone)"));
        // Three seconds on, the beat is resent; the server's answer ends the wait.
        Assert.NotNull(Request("c2gs_heart_beat"));
        // The test takes m_HeartChance false with no HoldOn as the sign that the beat was
        // answered.
        Until(() => !check.m_HeartChance && Find("HoldOn(Clone)") == null);
        Assert.False(check.m_HeartChance);
    }

    [Fact]
    public void AHeartBeatAnswerSetsTheServerTimeAndTheConnectionCheckHearsIt()
    {
        Start();
        WinMain main = MonoSingleInstanceDontDestroy<WinMain>.instance;
        NetworkCheck check = MonoSingleInstanceDontDestroy<NetworkCheck>.instance;
        check.OpenHeartbeat();
        // m_HeartChance is set true by hand, so its drop to false shows that the answer to
        // SendHeart was heard.
        check.m_HeartChance = true;
        main.SendHeart();
        Until(() => !check.m_HeartChance);
        Assert.False(check.m_HeartChance);
        // ServerTime is in milliseconds. Divided by 1000 it must be within two seconds of the
        // local Unix time.
        Assert.InRange(main.ServerTime / 1000 - System.DateTimeOffset.UtcNow.ToUnixTimeSeconds(), -2, 2);
    }

    [Fact]
    public void TheProgressDialogFillsOverItsTimeAnswersOnceAndRefusesASecond()
    {
        Start();
        string result = string.Empty;
        Assert.True(CommonProgressControl.instance.ProgressActive(0.5f, "Gather", ok => result += ok));
        // A second ProgressActive while one runs returns false, and its callback never adds
        // "second" to result.
        Assert.False(CommonProgressControl.instance.ProgressActive(1f, "Other", ok => result += "second"));
        Until(() => Find("UICommonProgress(Clone)/Title") != null);
        Assert.Equal("Gather", MainUITests.Label("UICommonProgress(Clone)/Title"));

        // The half-second run ends by itself and passes true, so result becomes "True" and the
        // dialog closes.
        Until(() => result.Length > 0);
        Assert.Equal("True", result);
        Assert.Null(Find("UICommonProgress(Clone)"));

        // A broken progress answers false.
        CommonProgressControl.instance.ProgressActive(5f, "Gather", ok => result += ok);
        Frames(5);
        CommonProgressControl.instance.Bebreak();
        // Bebreak makes the running callback answer false at once, so result becomes "TrueFalse"
        // without waiting the five seconds.
        Assert.Equal("TrueFalse", result);
    }

    [Fact]
    public void ThePlayersBuffsComeWithItsPropertiesInSecondsAndReplaceTheOldOnes()
    {
        MainUITests.EnterGame();
        Push("gs2c_player_property", "{'player_id':101,'name':'Hero','level':1,'career':1,'hp':1000,'hp_total':1000,'buffs':[{'buff_id':1001,'duration':5000,'total_time':10000,'power_percent':20}]}");
        Buff buff = MainCharacterBuffs.instance.GetBuff(1001);
        // duration 5000 shows as seconds: 5 less the time already passed, hence between 4 and 5.
        // power_percent 20 arrives as the param "20".
        Assert.InRange(buff.GetTime(), 4f, 5f);
        Assert.Equal("20", buff.param);
        Assert.Equal("1", MainUITests.Label("BuffList/Count"));

        // An empty buffs list removes buff 1001, so each property message replaces the whole set.
        Push("gs2c_player_property", "{'player_id':101,'name':'Hero','level':1,'career':1,'hp':1000,'hp_total':1000,'buffs':[]}");
        Assert.False(MainCharacterBuffs.instance.HaveBuff(1001));
    }

    [Fact]
    public void APetComesMovesAndGoesByTheServersMessages()
    {
        MainUITests.EnterGame();
        Push("gs2c_look_info_pet", "{'id':301,'first':0,'owner_id':101,'pet_type':1,'monster_data_id':30001,'pos_x':9100,'pos_y':9000,'pos_z':0,'hp':100,'hp_total':100}");
        Until(() => PetManager.instance.Find(301) != null);
        PetBase pet = PetManager.instance.Find(301);
        Assert.Equal(101, pet.m_ownerID);
        // Positions arrive in hundredths: pos_x 9100 and pos_y 9000 become x 91 and z 90. Height
        // is zeroed before comparing so the ground level does not matter.
        Assert.Equal(new Vector3(91, 0, 90), new Vector3(pet.transform.position.x, 0, pet.transform.position.z));

        Push("gs2c_remove_pet", "{'id':301}");
        Assert.Null(PetManager.instance.Find(301));
    }

    [Fact]
    public void APooledMessageIsMadeOnceAndHandedOutAgain()
    {
        // The pool starts empty, so Get makes a message and Release returns it (idle count 1). The
        // next Get hands out that same message, and the one after makes a new one.
        NetWorkMessage.MessagePool<c2gs_heart_beat> pool = new NetWorkMessage.MessagePool<c2gs_heart_beat>();
        c2gs_heart_beat msg = pool.Get();
        pool.Release(msg);
        Assert.Equal(1, pool.IdleCount);
        Assert.Same(msg, pool.Get());
        Assert.NotSame(msg, pool.Get());
    }

    [Fact]
    public void AViewsToggleHandsItsHandlerTheToggleItself()
    {
        Start();
        UIForge ui = UI.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal);
        ui.ShowThisPanel(2);
        Until(() => View(ui, "UIForge(Clone)/Baptize/Left/UseGold") != null);
        Frames(3);
        UICamera.Notify(View(ui, "UIForge(Clone)/Baptize/Left/UseGold"), "OnClick", null);
        Frames(2);
        // The UseGold click reaches the handler with the toggle itself, which switches CostType to
        // this sprite.
        Assert.Equal("1icon_yuanbao", View(ui, "UIForge(Clone)/Baptize/Left/CostType").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void TheDebugWindowKeepsTheNewest120Lines()
    {
        DebugHelper.m_showInWindow = true;
        DebugHelper.s_windowData.m_data.Clear();
        for (int i = 0; i < 121; i++)
            DebugHelper.Log(UnityCommon.DebugTools.DebugTypeEnum.ALL, "line " + i);
        DebugHelper.m_showInWindow = false;
        Assert.Equal(120, DebugHelper.s_windowData.m_data.Count);
        Assert.EndsWith("line 1", DebugHelper.s_windowData.m_data[0].m_text);
        Assert.EndsWith("line 120", DebugHelper.s_windowData.m_data[119].m_text);
    }
}
