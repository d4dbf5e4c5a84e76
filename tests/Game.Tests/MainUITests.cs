using CommonEnum;
using UnityEngine;
using Xunit;
using static ServerHost;

public class MainUITests
{
    const string Property = "{'player_id':101,'name':'Hero','level':1,'career':1,'exp':0,'hp':1000,'mp':500,'hp_total':1000,'mp_total':500,'grid_num':50,'speed':350}";

    /// <summary>
    /// The game as the server takes the player in: enter-game answer, the player's properties and
    /// the first map, until the main screen is up.
    /// </summary>
    internal static void EnterGame(System.Action beforeEnter = null)
    {
        Start();
        TaskManager.instance.Destroy();
        UnlockFunctionManager.instance.Destroy();
        UGuideData.instance.Destroy();
        TaskAutoProcess.instance.Destroy();
        TaskAutoRoute.instance.Destroy();
        RoleAutoAction.AutoRealize.instance.Destroy();
        // The properties come first: the real server sends them with the enter-game answer, before
        // the map has loaded; pushed one by one they must not arrive after the scene is up.
        Push("gs2c_player_property", Property);
        if (beforeEnter != null)
            beforeEnter();
        Push("gs2c_enter_game_ret", "{'map_data_id':1001,'x':9000,'y':9000,'z':0}");
        Push("gs2c_change_map", "{'map_id':1001,'line_id':1}");
        WaitFor(() => Find("HeadInfo/Name") != null && Find("List/Button/Name") != null);
        Frames(5);
    }

    /// <summary>
    /// Until, given longer: loading the map and the main screen takes a while.
    /// </summary>
    internal static void WaitFor(System.Func<bool> done)
    {
        for (int i = 0; i < 10 && !done(); i++)
            Until(done);
    }

    internal static GameObject Find(string path)
    {
        return UITree.Find(path);
    }

    internal static string Label(string path)
    {
        return Find(path).GetComponent<UILabel>().text;
    }

    internal static void Click(string path)
    {
        GameObject go = Find(path);
        Assert.NotNull(go);
        UICamera.Notify(go, "OnClick", null);
        Frames(3);
    }

    [Fact]
    public void HeadInfoShowsTheEnterGameDataAndFollowsTheServer()
    {
        EnterGame();
        Assert.Equal("Hero", Label("HeadInfo/Name"));
        Assert.Equal("1", Label("HeadInfo/Level"));
        Assert.Equal("1000", Label("HeadInfo/Hp/Value"));
        Assert.Equal("500", Label("HeadInfo/Mp/Value"));

        Push("gs2c_player_single_property", "{'type':6,'value':700}");
        Push("gs2c_player_single_property", "{'type':2,'value':50}");
        Push("gs2c_player_single_property", "{'type':1,'value':2}");
        Assert.Equal("700", Label("HeadInfo/Hp/Value"));
        Assert.Equal("700", Label("HpMp/HpValue"));
        Assert.Equal("2", Label("HeadInfo/Level"));
        Assert.EndsWith("/400", Label("Exp/Value"));

        Push("gs2c_money_changed", "{'money_type':2,'money_value':300}");
        Assert.Equal(300, GameGlobalData.instance.playerData.m_gold);
    }

    [Fact]
    public void MiniMapShowsTheMapAndSwitchesLines()
    {
        EnterGame();
        Assert.Equal(Helpers.Language(9001001), Label("Map/Name"));
        Assert.Equal(string.Format(Helpers.Language(950178), 1), Label("Map/Line"));
        // Units near the role have their markers: a monster, another player and an NPC one each.
        Push("gs2c_look_info_monster", "{'id':201,'monster_data_id':30001,'pos_x':9500,'pos_y':9000,'hp':100,'hp_total':100,'speed':200}");
        Push("gs2c_look_info_player", "{'id':102,'name':'other','career':2,'level':5,'pos_x':9000,'pos_y':9500,'hp':300,'hp_total':600,'speed':300}");
        Push("gs2c_look_info_npc", "{'id':301,'npc_data_id':10004,'pos_x':8000,'pos_y':10000}");
        Until(() => Find("Map/Texture/Monsters/M0") != null && Find("Map/Texture/Players/P0") != null && Find("Map/Texture/Npcs/N0") != null);
        Assert.NotNull(Find("Map/Texture/Npcs/N0"));
        Assert.Null(Find("Map/Texture/Monsters/M1"));

        Click("Map/Lines");
        Assert.NotNull(Request("c2gs_get_lines"));
        Push("gs2c_get_lines", "{'lines':3,'line_infos':[{'line_id':1,'state':0},{'line_id':2,'state':1}]}");
        Assert.NotNull(Find("Lines/Grid/3"));
        // The current line only tells the player so; another line is asked for.
        Click("Lines/Grid/1");
        Assert.False(Sent("c2gs_change_line"));
        Click("Lines/Grid/2");
        Assert.Equal("{\"line_id\":2}", Request("c2gs_change_line"));
        Push("gs2c_change_map", "{'map_id':1001,'line_id':2}");
        Assert.Equal(string.Format(Helpers.Language(950178), 2), Label("Map/Line"));
    }

    [Fact]
    public void WorldMapFlyShoeGoesOrSendsToTheMall()
    {
        EnterGame();
        Click("Map/WorldMap");
        WaitFor(() => Find("Tabs/WorldBtn") != null);
        // The current map marks each of the first map's nine NPCs.
        Assert.NotNull(Find("MapTexture/Npcs/N8"));
        Click("Tabs/WorldBtn");
        Assert.Equal(Helpers.Language(9001002), Label("Maps/Map2/Name"));

        // A map above the player's level is refused by the entry itself.
        Click("Maps/Map2");
        Assert.Null(UIManager.instance.GetUI<UICommonHint>());

        // No shoes and no free use: the confirm leads to the mall.
        Click("Maps/Map1");
        WaitFor(() => Find("UICommonHint(Clone)/Right") != null);
        Click("UICommonHint(Clone)/Right");
        WaitFor(() => Find("UICommonHint(Clone)/Right") != null);
        Click("UICommonHint(Clone)/Right");
        Assert.NotNull(Request("c2gs_get_shop_items"));
        Assert.Equal(40000004, GetPathManger.instance.m_itemId);

        // VIP 3 travels free.
        Push("gs2c_player_single_property", "{'type':19,'value':3}");
        Click("Map/WorldMap");
        Click("Tabs/WorldBtn");
        Click("Maps/Map1");
        WaitFor(() => Find("UICommonHint(Clone)/Right") != null);
        Click("UICommonHint(Clone)/Right");
        Assert.Contains("\"map_data_id\":1001", Request("c2gs_pre_transfer_shoes"));
    }

    [Fact]
    public void ButtonsOpenTheirPanels()
    {
        EnterGame();
        Click("TopRightButtons/Back/Grid/Daily");
        Until(() => Find("UIDaily(Clone)/Close") != null);
        Click("UIDaily(Clone)/Close");
        Assert.False(UIManager.instance.GetUI<UIDaily>().gameObject.activeSelf);
        Click("BottomBtn/Open");
        Click("BottomBtn/Butns/Task");
        Until(() => Find("UITask(Clone)/List/1/Name") != null);
        Assert.Equal(Helpers.Language(800001), Label("UITask(Clone)/List/1/Name"));
    }

    [Fact]
    public void FunctionsOpenByTaskAndLevelWithTheirPopUp()
    {
        EnterGame();
        UnlockFunctionManager unlock = UnlockFunctionManager.instance;
        Assert.False(unlock.IsUnlockByFunctionType(Function_Type.Skill_Fun));
        Assert.False(unlock.IsUnlockByFunctionType(Function_Type.Wing_Fun));
        // Functions the table doesn't name are open.
        Assert.True(unlock.IsUnlockByFunctionType(Function_Type.Guild_Fun));

        // The first task opens the function icons at the side.
        Assert.Null(Find("FunctionLimit/Grid/MRHD"));
        Push("gs2c_complete_task", "{'task_id':100001}");
        Assert.NotNull(Find("FunctionLimit/Grid/MRHD"));
        Assert.NotNull(Find("FunctionLimit/Grid/Store"));
        // Their unlock animations play one after another, each showing its icon again at its end.
        Frames(30 * 25);
        Assert.NotNull(Find("FunctionLimit/Grid/MRHD/icon"));

        Push("gs2c_complete_task", "{'task_id':100002}");
        Assert.True(unlock.IsUnlockByFunctionType(Function_Type.Skill_Fun));
        Assert.Equal(Helpers.Language(860001), Label("UnlockShow/Show/Function/Label"));

        Push("gs2c_player_single_property", "{'type':1,'value':20}");
        Assert.True(unlock.IsUnlockByFunctionType(Function_Type.Wing_Fun));
        Assert.Equal("unlock_wing", Find("UnlockShow/Show/Icon").GetComponent<UISprite>().spriteName);
        // Each level function is announced once.
        Assert.Equal(0, unlock.CheckSpecialUnlock());
    }

    [Fact]
    public void GuideStepsOnTheTaskButtonWhenTheKillTaskIsDone()
    {
        EnterGame();
        Push("gs2c_task_list", "{'tasks':[{'task_id':100002,'progress':4}],'complete_ids':[100001]}");
        Push("gs2c_task_progress", "{'task_id':100002,'progress':5}");
        Until(() => Find("List/Button/SquareBox") != null);
        Assert.Equal(Helpers.Language(880002), Label("List/Button/Desc"));
        Click("List/Button");
        Until(() => UIManager.instance.GetUI<UIGuide>() == null || !UIManager.instance.GetUI<UIGuide>().gameObject.activeSelf);
        Assert.False(UGuideData.instance.IsGuideIng);
    }

    /// <summary>
    /// The server opens activities from now on for an hour.
    /// </summary>
    internal static void OpenActivities(params int[] ids)
    {
        long now = Helpers.serverTime;
        string list = string.Empty;
        foreach (int id in ids)
            list += ",{'id':" + id + ",'start_time':" + (now - 10) + ",'end_time':" + (now + 3600) + "}";
        Push("gs2c_active_info", "{'type':1,'ids':[" + list.Substring(1) + "]}");
    }

    [Fact]
    public void TopRightButtonsFollowTheirActivitiesAndTheArrowSumsTheirDots()
    {
        EnterGame();
        const string Grid = "TopRightButtons/Back/Grid/";
        Assert.Null(Find(Grid + "Score"));
        Assert.Null(Find(Grid + "FirstPay"));
        OpenActivities(41, 49);
        Push("gs2c_vip_info", "{'first_pay_id':1,'first_pay_state':1,'guest_state':1}");
        Assert.NotNull(Find(Grid + "Score"));
        Assert.NotNull(Find(Grid + "FirstPay/Reminder"));
        Assert.NotNull(Find("TopRightButtons/Back/Grid3/VipGuest"));

        // The activity button folds out the open activities' entries: the lottery opens its wheel.
        Click(Grid + "Activity");
        Assert.NotNull(Find("ActivityList/Grid/Lottery"));
        Assert.Null(Find("ActivityList/Grid/RechargeRanking"));
        Click("ActivityList/Grid/Lottery");
        WaitFor(() => Find("UILottery(Clone)") != null);
        UIManager.instance.CloseUI<UILottery>(PanelShowStyle.Nomal);

        // Folded up, the arrow tells of the dot behind it.
        Assert.Null(Find("TopRightButtons/Arrow/Reminder"));
        Click("TopRightButtons/Arrow");
        Assert.NotNull(Find("TopRightButtons/Arrow/Reminder"));
    }

    [Fact]
    public void TheRunningDailyActivityShowsBesideTheActivityButton()
    {
        EnterGame(() =>
        {
            SingleInstance.MonoSingleInstanceDontDestroy<WinMain>.instance.ServerTime = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            OpenActivities(8);
        });
        // The open feast shows as running.
        Assert.Equal(Helpers.Language(Define.ID_Activitying), Label("TopRightButtons/Back/Grid/ActivityTime/Time"));
    }

    [Fact]
    public void FlyShoesShowWhileWalkingToATargetAndTheBagButtonOpensTheCharacter()
    {
        EnterGame();
        // With the bottom menu folded, the first click opens it.
        Click("BottomBtn/Open");
        WaitFor(() => Find("BottomBtn/Butns") == null);
        Click("BottomBtn/Package");
        WaitFor(() => Find("UIMainCharacter(Clone)") != null);
        Assert.NotNull(Find("UIMainCharacter(Clone)"));
        UIManager.instance.CloseUI<UIMainCharacter>(PanelShowStyle.CenterScaleBigNomal);

        Assert.Null(Find("FindWay/Fly"));
        Click("List/Button");
        Assert.Equal("x0", Label("FindWay/Fly/Num"));
        // No shoes: the hint offers the VIP levels that fly free or the mall.
        Click("FindWay/Fly");
        WaitFor(() => Find("UICommonHint(Clone)/Right") != null);
        Click("UICommonHint(Clone)/Right");
        Assert.NotNull(Request("c2gs_get_shop_items"));
    }

    [Fact]
    public void AFightingPowerChangeCountsToTheNewValueAndHides()
    {
        EnterGame();
        Helpers.playerData.FightPropertyChange(new ProtoNetWorkMessage.gs2c_player_fight_property { fight = 1300 });
        WaitFor(() => Find("UIFightingChange(Clone)/Fight") != null && Label("UIFightingChange(Clone)/Fight") == "1300");
        Assert.Equal("+1300", Label("UIFightingChange(Clone)/Change"));
        WaitFor(() => Find("UIFightingChange(Clone)") == null);
        Assert.Null(Find("UIFightingChange(Clone)"));
    }

    [Fact]
    public void ChangeSwitchesTheTargetAndTheMoneyBarsAddButtonsOpenTheExchangeOrRecharge()
    {
        EnterGame();
        // Change goes through the units near the player, nearest first.
        Push("gs2c_look_info_player", "{'id':102,'name':'other','career':2,'level':5,'pos_x':9300,'pos_y':9000,'hp':300,'hp_total':600,'speed':300}");
        Push("gs2c_look_info_monster", "{'id':201,'monster_data_id':30001,'pos_x':9400,'pos_y':9200,'hp':100,'hp_total':100,'speed':200}");
        Until(() => FocusManager.instance.focusList != null && FocusManager.instance.focusList.Count == 2 && FocusManager.instance.focusList.TrueForAll(u => u != null));
        Click("RightButtons/Change");
        Assert.Equal(102, GameGlobalData.instance.m_seleteChatacter.m_info.m_ID);
        Click("RightButtons/Change");
        Assert.Equal(201, GameGlobalData.instance.m_seleteChatacter.m_info.m_ID);

        // A window that needs the money bar shows it with its add buttons.
        Click("TopRightButtons/Back/Grid/Strong");
        WaitFor(() => Find("property/GameObject/Lingyu/lingyu") != null);
        Click("property/GameObject/Lingyu/lingyu");
        WaitFor(() => Find("UIExchangeItem(Clone)/SureBtn") != null);
        Assert.NotNull(Find("UIExchangeItem(Clone)/SureBtn"));
        Click("property/GameObject/Gold/gold");
        Assert.NotNull(Request("c2gs_get_pay_list"));
    }
}
