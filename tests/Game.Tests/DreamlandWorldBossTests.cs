using SingleInstance;
using UnityEngine;
using Xunit;
using static PurgatoryTests;
using static ServerHost;

public class DreamlandWorldBossTests : System.IDisposable
{
    public void Dispose()
    {
        Restore();
    }

    const string Dream = "UIDreamland(Clone)/";
    const string Boss = "UIWorldBoss(Clone)/";

    /// <summary> Boss 30101 is up since the server's time 0; 30002 respawns in an hour. </summary>
    static void Bosses()
    {
        SingleInstance<DreamlandManager>.instance.Destroy();
        SingleInstance<WorldBossManager>.instance.Destroy();
        // Next time 0 is already past, so 30101 counts as refreshed. serverTime + 3600 puts
        // 30002's respawn one hour ahead.
        Push("gs2c_all_dreamland_boss_info", "{'boss_infos':[{'monster_data_id':30101,'next_time':0,'line_id':2},{'monster_data_id':30002,'next_time':" + (Helpers.serverTime + 3600) + "}]}");
    }

    static UIDreamland OpenDreamland()
    {
        UIDreamland ui = Open<UIDreamland>("UIDreamland(Clone)");
        // Ten frames let the dreamland panel build its list before any label is read.
        Frames(10);
        return ui;
    }

    [Fact]
    public void TheBossSanctuaryListsItsBossesAndTheirRefreshAndEntersTheCopy()
    {
        Fresh();
        Bosses();
        UIDreamland ui = OpenDreamland();
        Assert.Equal(Helpers.Language(930001), Text(ui, Dream + "List/Grid/Button/Label"));
        Assert.False(View(ui, Dream + "Boss").activeSelf);

        Click(ui, Dream + "Btn2");
        Frames(10);
        Assert.Equal(Helpers.Language(930003), Text(ui, Dream + "List/Grid/Button/Label"));
        Assert.True(View(ui, Dream + "Boss").activeSelf);
        Assert.False(View(ui, Dream + "Boss/Content").activeSelf);
        Click(ui, Dream + "Boss/Open");
        Assert.Equal("已刷新", Text(ui, Dream + "Boss/Content/Grid/Item/State"));
        // The countdown may start at exactly 01:00:00 or have lost a second by the time it is
        // read, so the regex accepts either.
        Assert.Matches("^(00:59:[0-9]{2}|01:00:00)$", Text(ui, Dream + "Boss/Content/Grid/Item1/State"));
        // Text 920714 is formatted with 1 of 2, one boss up of the two pushed.
        Assert.Equal(string.Format(Helpers.Language(920714), 1, 2), Text(ui, Dream + "Boss/Text"));

        // The sanctuary asks VIP 1 or 10 gold: with the gold the cost is confirmed and the copy entered.
        Helpers.playerData.m_gold = 10;
        Click(ui, Dream + "Goto");
        // Hint(true) confirms the gold cost prompt, which is what lets the enter request go out.
        Hint(true);
        Assert.Contains("\"copy_id\":3,\"enter_type\":5", Request("c2gs_pre_enter_copy_map"));

        // Inside the sanctuary (a dreamland map) its panel lists the map's bosses.
        Push("gs2c_copy_left_time", "{'time':1500}");
        Push("gs2c_pre_enter_copy_map", "{'ret':1,'copy_id':3,'x':6000,'y':0,'z':6000}");
        Push("gs2c_change_map", "{'map_id':2003,'line_id':1,'end_time':0}");
        UIcopyFairyland fairy = null;
        Until(() => (fairy = UI.GetUI<UIcopyFairyland>()) != null && View(fairy, "UIFairyland(Clone)") != null);
        Frames(3);
        Assert.False(View(fairy, "UIFairyland(Clone)/Left/Info/Simple").activeSelf);
        Assert.Equal(string.Format(Helpers.Language(920714), 1, 2), Text(fairy, "UIFairyland(Clone)/Left/Info/Boss/List/Text"));
        // 1500 seconds left is shown as 25 (1500 / 60).
        Assert.Equal(string.Format(Helpers.Language(30053), 25), Text(fairy, "UIFairyland(Clone)/CountDown"));

        // Left, then a tab 1 dreamland entered: the panel shows again with this entry's time and
        // layout, the time sent with the map change (it comes while the map loads).
        Push("gs2c_pre_leave_copy_map", "{'copy_id':1001,'x':9000,'y':9000,'z':0}");
        Push("gs2c_change_map", "{'map_id':1001,'line_id':1,'end_time':0}");
        Until(() => !fairy.gameObject.activeSelf);
        Push("gs2c_pre_enter_copy_map", "{'ret':1,'copy_id':2,'x':6000,'y':0,'z':6000}");
        // The trailing 0 makes Push return at once, so the map is still loading when the left time
        // arrives next.
        Push("gs2c_change_map", "{'map_id':2002,'line_id':1,'end_time':0}", 0);
        Assert.True(SceneHelper.s_loading);
        Push("gs2c_copy_left_time", "{'time':720}");
        Until(() => fairy.gameObject.activeSelf);
        Frames(3);
        Assert.True(View(fairy, "UIFairyland(Clone)/Left/Info/Simple").activeSelf);
        // 720 seconds shows as 12 (720 / 60). It arrived during loading, yet still reaches the
        // panel once it reappears.
        Assert.Equal(string.Format(Helpers.Language(30053), 12), Text(fairy, "UIFairyland(Clone)/CountDown"));
    }

    [Fact]
    public void ABossUpdateAndTheDreamItemAnswerReachThePanels()
    {
        Fresh();
        Bosses();
        UIDreamland ui = OpenDreamland();
        Click(ui, Dream + "Btn2");
        Frames(10);
        Push("gs2c_dreamland_boss_info_update", "{'boss_info':{'monster_data_id':30002,'next_time':0}}");
        Frames(1);
        // The update brings 30002 up too, so the count becomes 2 of 2.
        Assert.Equal(string.Format(Helpers.Language(920714), 2, 2), Text(ui, Dream + "Boss/Text"));

        Push("gs2c_dremland_use_item_result", "{'newtime':600,'remiancount':2}");
        Assert.Equal(600f, SingleInstance<DreamlandManager>.instance.Time);
        Assert.Equal(2, SingleInstance<DreamlandManager>.instance.Count);
    }

    [Fact]
    public void ABossStillDownCannotBeGoneTo()
    {
        Fresh();
        Bosses();
        UIDreamland ui = OpenDreamland();
        Click(ui, Dream + "Btn2");
        Frames(10);
        Click(ui, Dream + "Boss/Open");
        // Boss 30002 is still down, so clicking it shows message 90053 and starts no auto move.
        Assert.Contains(Helpers.Language(90053), Messages(() => Click(ui, Dream + "Boss/Content/Grid/Item1")));
        Assert.False(SingleInstance<RoleAutoAction.AutoRealize>.instance.AutoMoveState);
    }

    [Fact]
    public void TheWorldBossPanelListsTheBossesWithStateAndTipsAndGoingToOneFlies()
    {
        Fresh();
        Bosses();
        Assert.True(SingleInstance<WorldBossManager>.instance.HavBossAlive());
        UIWorldBoss ui = Open<UIWorldBoss>("UIWorldBoss(Clone)");
        Frames(2);
        UIBoosItem rare = Item(ui, 30101);
        Assert.StartsWith(Helpers.Language(30101), Label(rare, "Name"));
        Assert.True(rare.transform.Find("Goto").gameObject.activeSelf);
        Assert.Equal(string.Format(Helpers.Language(900346), 2), Label(rare, "Time"));

        UICamera.Notify(rare.transform.Find("InfoBtn").gameObject, "OnClick", null);
        Frames(2);
        Assert.True(View(ui, Boss + "Tips").activeSelf);
        Assert.Equal(Helpers.Language(30101), Text(ui, Boss + "Tips/Title1"));

        // Elites: boss 30002 is down, counting down to its respawn.
        UICamera.Notify(View(ui, Boss + "Tabs/Elites"), "OnClick", null);
        Frames(2);
        UIBoosItem elite = Item(ui, 30002);
        Assert.True(elite.gameObject.activeSelf);
        Assert.False(rare.gameObject.activeSelf);
        Assert.False(elite.transform.Find("Goto").gameObject.activeSelf);
        // A boss that is down shows text 990303 followed by its countdown.
        Assert.Matches("^" + Helpers.Language(990303) + "(00:59:[0-9]{2}|01:00:00)$", Label(elite, "Time"));

        // From the city, a player of VIP 3 (the fly limit) flies to the living boss on its line.
        Helpers.playerData.VipLevel = 3;
        UICamera.Notify(View(ui, Boss + "Tabs/Rare"), "OnClick", null);
        // Below the boss map's level (10) the code's message shows instead.
        Assert.Equal(new[] { string.Format(Helpers.Language(940601), 10) },
            Messages(() => UICamera.Notify(rare.transform.Find("Goto").gameObject, "OnClick", null)));
        Assert.False(Sent("c2gs_pre_transfer_shoes"));
        Assert.False(ui.gameObject.activeSelf);
        Helpers.playerData.m_info.m_level = 10;
        ui = Open<UIWorldBoss>("UIWorldBoss(Clone)");
        UICamera.Notify(Item(ui, 30101).transform.Find("Goto").gameObject, "OnClick", null);
        string shoes = Request("c2gs_pre_transfer_shoes");
        Assert.Contains("\"map_data_id\":1002", shoes);
        // The fly request carries the boss's map and the line it lives on, 2.
        Assert.Contains("\"line_id\":2", shoes);
    }

    [Fact]
    public void ABossWhoseStateHasNotComeShowsNoTimeLeft()
    {
        Fresh();
        SingleInstance<DreamlandManager>.instance.Destroy();
        SingleInstance<WorldBossManager>.instance.Destroy();
        UIWorldBoss ui = Open<UIWorldBoss>("UIWorldBoss(Clone)");
        UICamera.Notify(View(ui, Boss + "Tabs/Boss"), "OnClick", null);
        Frames(3);
        // With no boss info pushed, the Boss tab's time shows zero rather than a countdown.
        Assert.Equal("00:00:00", Text(ui, Boss + "Model/Info/Time"));
    }

    static UIBoosItem Item(UIWorldBoss ui, int boss)
    {
        // Passing true includes inactive items, so a boss on a hidden tab can still be found.
        // Returns null if no item's boss id matches.
        foreach (UIBoosItem item in View(ui, Boss + "Info/Scroll/Grid").GetComponentsInChildren<UIBoosItem>(true))
            if (item.GetWorldBossInfo().m_def.m_id == boss)
                return item;
        return null;
    }

    static string Label(Component item, string path)
    {
        // Reads a child label of a boss item by its relative path.
        return item.transform.Find(path).GetComponent<UILabel>().text;
    }

    [Fact]
    public void OutsideTheCityTheBossCannotBeGoneTo()
    {
        Fresh();
        Bosses();
        UIWorldBoss ui = Open<UIWorldBoss>("UIWorldBoss(Clone)");
        Frames(2);
        // Clearing isEnterBoss makes the current map refuse the fly, which the message checks.
        GameGlobalData.instance.isEnterBoss = false;
        Assert.Equal(new[] { "当前地图无法进行此操作" }, Messages(() =>
            UICamera.Notify(Item(ui, 30101).transform.Find("Goto").gameObject, "OnClick", null)));
    }
}
