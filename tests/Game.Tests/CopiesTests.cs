/*
 * Drives the copy panel against a scripted server: each test calls OpenCopies first, which resets
 * state with Fresh, sets the player's level and pushes a fixed count table before the panel opens.
 * The test then clicks tabs and buttons, checks the request JSON the client produced, and pushes
 * server answers to see the panel, the map data and later faces change. The tests share global
 * singletons (player data, map data, copy data, the UI event manager), so the setup order in
 * OpenCopies matters. Dispose runs Restore after each test.
 */
using SingleInstance;
using UnityEngine;
using Xunit;
using static PurgatoryTests;
using static ServerHost;

public class CopiesTests : System.IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test and disposes it afterwards, even when an assertion
    /// fails, so Restore runs after every test.
    /// </summary>
    public void Dispose()
    {
        Restore();
    }

    /// <summary>
    /// Path prefix of the cloned panel's root; every view lookup below appends a child path to it.
    /// </summary>
    const string Copy = "UICopy(Clone)/";
    /// <summary>
    /// Counts in single-quoted JSON: copy 1 has one run left (remain_cnt 1), while copy 4 has none
    /// (remain_cnt 0 after two entries). The Chance label later shows these as "1" and "0".
    /// </summary>
    const string Counts = "{'copy_cd_infos':[{'copy_id':1,'enter_cnt':0,'remain_cnt':1,'bought_cd_cnt':0},{'copy_id':4,'enter_cnt':2,'remain_cnt':0,'bought_cd_cnt':0}]}";

    /// <summary>
    /// The level is set after Fresh and the counts are pushed before Open, so the panel has both
    /// when it first builds. Level 20 passes the requirement shown as 15, and level 10 fails it.
    /// </summary>
    static UICopy OpenCopies(int level)
    {
        Fresh();
        Helpers.playerData.m_info.m_level = level;
        Push("gs2c_all_copy_cd_info", Counts);
        return Open<UICopy>("UICopy(Clone)");
    }

    [Fact]
    public void TheListShowsTheCopiesAndEnteringAsksTheServer()
    {
        UICopy ui = OpenCopies(20);
        Assert.Equal("试炼之地", Text(ui, Copy + "List/Node/Name"));
        // Chance is copy 1's remain_cnt of 1 from Counts. The level shown is 15, below the
        // player's 20, so the Enter click below must send a request.
        Assert.Equal("15", Text(ui, Copy + "Info/Level"));
        Assert.Equal("1", Text(ui, Copy + "Info/Chance"));
        Assert.Equal("item_10010501", View(ui, Copy + "Items/Item0/Icon").GetComponent<UISprite>().spriteName);

        Click(ui, Copy + "Enter");
        // Contains matches a substring, so copy_id and enter_type must sit next to each other in
        // this order. Other fields may come before or after them.
        Assert.Contains("\"copy_id\":1,\"enter_type\":1", Request("c2gs_pre_enter_copy_map"));
        Push("gs2c_pre_enter_copy_map", "{'ret':1,'copy_id':1,'x':100,'y':0,'z':100}");
        // After a ret of 1, the copy's config id and map 2001 are kept in map data, and the panel
        // is hidden.
        Assert.Equal(1, GameGlobalData.instance.mapData.m_copyMapConfigID);
        Assert.Equal(2001, GameGlobalData.instance.mapData.m_mapID);
        Assert.False(ui.gameObject.activeSelf);
    }

    [Fact]
    public void BelowTheLevelTheCodesMessageShowsAndNothingIsSent()
    {
        UICopy ui = OpenCopies(10);
        // The compared array holds exactly one message, language entry 70062, raised during the
        // click. At level 10 no enter request may go out.
        Assert.Equal(new[] { Helpers.Language(70062) }, Messages(() => Click(ui, Copy + "Enter")));
        Assert.False(Sent("c2gs_pre_enter_copy_map"));
    }

    [Fact]
    public void WithNoRunLeftARunIsBoughtAndTheCountFollowsTheServer()
    {
        UICopy ui = OpenCopies(20);
        Click(ui, Copy + "Tabs/Multi");
        Assert.Equal(Helpers.Language(920004), Text(ui, Copy + "List/Node/Name"));
        // The Multi tab's copy is copy 4, whose remain_cnt of 0 in Counts gives this Chance.
        Assert.Equal("0", Text(ui, Copy + "Info/Chance"));

        // No bind price: the gold price of the first purchase (20) with the VIP level and buys left.
        Click(ui, Copy + "Enter");
        Assert.Equal("是否花费20元宝购买一次进入次数？（VIP0今日还可购买1次）", Hint(true));
        // With no run left, Enter leads to the buy prompt instead of an enter request, and the buy
        // request names copy 4.
        Assert.Contains("\"copy_id\":4", Request("c2gs_buy_copy_map_cd"));
        // The update carries copy 4's whole count record, so Chance shows its remain_cnt of 1;
        // bought_cd_cnt 1 is the single purchase.
        Push("gs2c_updat_player_copy_cd_info", "{'copy_cd_info':{'copy_id':4,'enter_cnt':2,'remain_cnt':1,'bought_cd_cnt':1}}");
        Assert.Equal("1", Text(ui, Copy + "Info/Chance"));
    }

    [Fact]
    public void TheEventTabListsTheDailyCopiesAndThePrerogativeTabItsCopy()
    {
        UICopy ui = OpenCopies(20);
        Click(ui, Copy + "Tabs/Event");
        Assert.Equal("行会副本", Text(ui, Copy + "List/Node/Name"));
        Assert.True(View(ui, Copy + "Daily").activeSelf);

        // Copy 120's counts are pushed before ShowByType, so the Prerogative page reads remain_cnt
        // 1 into its Count label.
        Push("gs2c_updat_player_copy_cd_info", "{'copy_cd_info':{'copy_id':120,'enter_cnt':0,'remain_cnt':1,'bought_cd_cnt':0}}");
        ui.ShowByType(CopyType.Prerogative);
        Frames(2);
        Assert.True(View(ui, Copy + "Prerogative").activeSelf);
        Assert.False(View(ui, Copy + "List").activeSelf);
        Assert.Equal("1", Text(ui, Copy + "Prerogative/Count"));
        Click(ui, Copy + "Prerogative/Enter");
        Assert.Contains("\"copy_id\":120", Request("c2gs_pre_enter_copy_map"));

        // Another tab puts the copy list back.
        Click(ui, Copy + "Tabs/Single");
        Assert.False(View(ui, Copy + "Prerogative").activeSelf);
        Assert.True(View(ui, Copy + "List").activeSelf);
    }

    [Fact]
    public void InsideACopyTheKillsAndTheLeftTimeShow()
    {
        UICopy ui = OpenCopies(20);
        Click(ui, Copy + "Tabs/Event");
        Click(ui, Copy + "Enter");
        Push("gs2c_pre_enter_copy_map", "{'ret':1,'copy_id':5,'x':100,'y':0,'z':100}");
        Push("gs2c_change_map", "{'map_id':2005,'line_id':1,'end_time':0}");
        UICopyInfoInterFace info = null;
        // The info face exists only after the copy's map change, so Until polls for it and keeps
        // the reference in info for the later asserts.
        Until(() => (info = Object.FindObjectOfType<UICopyInfoInterFace>()) != null);
        Frames(2);
        // The copy's own name and goal (ten of monster 30001), not another copy's.
        Assert.Equal("行会副本", info.transform.Find("Info/Name").GetComponent<UILabel>().text);
        Push("gs2c_copy_monster_count", "{'type':0,'count':1}");
        Assert.Equal(Helpers.Language(30001) + " [ff0000]1/10", info.transform.Find("Info/Number1").GetComponent<UILabel>().text);

        // The screens' refresh comes with the new time already kept.
        float seen = 0;
        // The handler reads m_fairyTime at the moment the event fires. A seen value of 150
        // therefore proves the time was stored before CopyMap_Refresh was raised. The handler is
        // removed right after so no listener is left behind.
        System.Action refresh = () => seen = GameGlobalData.instance.copyData.m_fairyTime;
        UIEventManager.instance.AddEvent(UIEventEnum.CopyMap_Refresh, refresh);
        Push("gs2c_copy_left_time", "{'time':150}");
        UIEventManager.instance.RemoveEvent(UIEventEnum.CopyMap_Refresh, refresh);
        Assert.Equal(150f, seen);

        // The copy is done: two seconds later the finish face shows its rewards and the win.
        Push("gs2c_copy_complete", "{}");
        UICopyMapFinishFace finish = null;
        // The finish face appears some time after the complete message, so it is polled for rather
        // than looked up at once.
        Until(() => (finish = Object.FindObjectOfType<UICopyMapFinishFace>()) != null);
        Assert.Equal(Helpers.Language(70313), finish.transform.Find("Title1").GetComponent<UILabel>().text);
        Assert.True(finish.transform.Find("Win").gameObject.activeSelf);

        // Back in the city and into copy 1: its face shows again with its own name and countdown, the last finish gone.
        Push("gs2c_pre_leave_copy_map", "{'copy_id':1001,'x':9000,'y':0,'z':9000}");
        Push("gs2c_change_map", "{'map_id':1001,'line_id':1,'end_time':0}");
        // Waiting for the world map type makes the second entry start from a finished city load.
        Until(() => SceneHelper.s_currentMapType == CommonEnum.Map_Type.World_Map);
        Push("gs2c_pre_enter_copy_map", "{'ret':1,'copy_id':1,'x':100,'y':0,'z':100}");
        Push("gs2c_change_map", "{'map_id':2001,'line_id':1,'end_time':0}");
        // info is the face found earlier, so this waits for that same object to be shown again.
        Until(() => info.gameObject.activeInHierarchy);
        Frames(2);
        Assert.True(info.gameObject.activeInHierarchy);
        Assert.Equal(Helpers.Language(920001), info.transform.Find("Info/Name").GetComponent<UILabel>().text);
        // finish still refers to the earlier finish face, which must be inactive once the new copy
        // starts.
        Assert.False(finish.gameObject.activeSelf);
        Assert.Equal("剩余时间：00:00", info.transform.Find("Info/CountDown").GetComponent<UILabel>().text);
    }
}
