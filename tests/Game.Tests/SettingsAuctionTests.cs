/*
 * Drives the settings, auction house and hang-up panels through simulated clicks and server
 * messages, then checks the saved account settings, the requests sent and the toggle states shown.
 * Each test first resets or enters the game, then opens a panel and waits until the view path it
 * needs exists. Only then does it click or push messages. Settings tests destroy the save
 * singleton and reload it by account name to stand in for a restart. Hang-up tests share the
 * HangUpPage helper and the HangUp path prefix.
 */
using SingleInstance;
using UnityEngine;
using Xunit;
using static ServerHost;

public class SettingsAuctionTests
{
    [Fact]
    public void SettingsShowAndKeepThePlayersChoices()
    {
        Start();
        LocallySaveFile save = SingleInstance<LocallySaveFile>.instance;
        save.account = "g7settings";
        UISystem ui = UI.OpenUI<UISystem>(PanelShowStyle.CenterScaleBigNomal);
        ui.ShowType(SettingBtnType.BaseSetting);
        // The wait is for a view deep inside the base page, so the panel has loaded its children
        // before any toggle is read.
        Until(() => View(ui, "UISystem(Clone)/Base/ImgLow") != null);
        Frames(2);
        const string Base = "UISystem(Clone)/Base/";
        // Saved mid levels show as the mid toggles.
        Assert.True(View(ui, Base + "ScreenMid").GetComponent<UIToggle>().value);

        UICamera.Notify(View(ui, Base + "ScreenHigh"), "OnClick", null);
        UICamera.Notify(View(ui, Base + "ImgLow"), "OnClick", null);
        View(ui, Base + "Music").GetComponent<UISlider>().value = 0.25f;
        // Clicking ScreenHigh then ImgLow and moving the music slider to 0.25 must land in the
        // save as screen level 4, quality 1 and volume 0.25, with the mid toggle cleared.
        Assert.Equal((4, 1, 0.25f), (save.screenNumLevel, save.qualityLevel, save.soundVolume));
        Assert.False(View(ui, Base + "ScreenMid").GetComponent<UIToggle>().value);
        Assert.Equal(960, Screen.width);

        // A restart reads them back.
        save.Save();
        // Destroy drops the singleton, so the next instance access builds a fresh one that GetAcc
        // fills from what Save wrote for this account.
        save.Destroy();
        SingleInstance<LocallySaveFile>.instance.GetAcc("g7settings");
        // The old reference points at the destroyed instance, so it is fetched again before the
        // values are compared.
        save = SingleInstance<LocallySaveFile>.instance;
        Assert.Equal((4, 1, 0.25f), (save.screenNumLevel, save.qualityLevel, save.soundVolume));
    }

    [Fact]
    public void AuctionHouseListsTheShelfAndTakesGoodsDown()
    {
        Start();
        UIActionHouse ui = UI.OpenUI<UIActionHouse>(PanelShowStyle.CenterScaleBigNomal);
        // Opening the panel must by itself send the open request, before any server reply arrives.
        Assert.NotNull(Request("c2gs_auction_open"));
        Until(() => View(ui, "UIAuctionHouse(Clone)/Shelf") != null);
        Frames(2);
        // Row 501 has price 7 and total_price 14 for a count of 2; row 502 has no owner_name and
        // must still be listed.
        Push("gs2c_auction_open", "{'role_auction_list':[{'id':501,'owner_name':'me','price':7,'total_price':14,'item':{'item_id':80000001,'count':2},'expire':3600},{'id':502,'price':3,'total_price':3,'item':{'item_id':80000004,'count':1},'expire':60}]}");
        const string Shelf = "UIAuctionHouse(Clone)/Shelf/";
        Assert.Equal("2", Text(ui, Shelf + "GoodNum"));
        Assert.Equal(2, View(ui, Shelf + "Panel/Grid").transform.childCount);
        // The first row is chosen at once: taking it down sends its id and unit price.
        UICamera.Notify(View(ui, Shelf + "DownShelf"), "OnClick", null);
        string down = Request("c2gs_auction_down");
        Assert.Contains("\"id\":501", down);
        // The price sent is the unit price 7, not row 501's total of 14.
        Assert.Contains("\"price\":7", down);
        UICamera.Notify(View(ui, "UIAuctionHouse(Clone)/Close"), "OnClick", null);
        Assert.False(ui.gameObject.activeSelf);
    }

    [Fact]
    public void ANewAccountTicksNoHangUpBoxAndHangUpSellsTheTickedQuality()
    {
        // Destroying the save before entering gives the new account a fresh singleton, so no
        // earlier test's ticks carry over.
        SingleInstance<LocallySaveFile>.instance.Destroy();
        MainUITests.EnterGame();
        SingleInstance<LocallySaveFile>.instance.account = "newhangup";
        UISystem ui = HangUpPage();
        // Each column has five boxes, named 0 to 4, and all of them start unticked.
        for (int i = 0; i < 5; i++)
        {
            Assert.False(View(ui, HangUp + "Sell/" + i).GetComponent<UIToggle>().value);
            Assert.False(View(ui, HangUp + "Decompose/" + i).GetComponent<UIToggle>().value);
        }
        // White equipment ticked for sale: hang-up sells the white piece of the bag, not the green one.
        MainUITests.Click(HangUp + "Sell/0");
        MainUITests.Click("UISystem(Clone)/Close");
        // The bag holds a white piece at index 0 and a green one at index 1. Only index 0 may
        // appear in the sell request.
        Push("gs2c_bag_items", "{'type':1,'items':[{'id':1,'item_id':10000001,'count':1,'index':0},{'id':2,'item_id':10010501,'count':1,'index':1}]}");
        MainUITests.Click("RightButtons/GJ(Button)");
        MainUITests.WaitFor(() => Sent("c2gs_bag_sell_items"));
        SingleInstance<RoleAutoAction.AutoRealize>.instance.BeginAutoFight(false, 15f);
        Assert.Equal("{\"sell_infos\":[{\"index\":0,\"num\":1}]}", Request("c2gs_bag_sell_items"));
    }

    const string HangUp = "UISystem(Clone)/HangUp/";

    /// <summary>
    /// The settings window opens on its base page, so this waits for the hang-up boxes to exist and
    /// then switches to that tab before returning the panel.
    /// </summary>
    static UISystem HangUpPage()
    {
        MainUITests.Click("BottomBtn/Butns/Setting");
        UISystem ui = null;
        Until(() => (ui = UI.GetUI<UISystem>()) != null && View(ui, HangUp + "Sell/0") != null);
        MainUITests.Click("UISystem(Clone)/Tabs/HangUp");
        return ui;
    }

    // The game started again: the account's login takes back its settings.
    static LocallySaveFile StartAgain()
    {
        SingleInstance<LocallySaveFile>.instance.Destroy();
        // The account name must match the one the hang-up test sets, or the reload reads a
        // different save.
        SingleInstance<LocallySaveFile>.instance.GetAcc("keep42");
        return SingleInstance<LocallySaveFile>.instance;
    }

    [Fact]
    public void HangUpFollowsTheLastTicksWhicheverWayTheGameWasLeft()
    {
        SingleInstance<LocallySaveFile>.instance.Destroy();
        MainUITests.EnterGame();
        SingleInstance<LocallySaveFile>.instance.account = "keep42";
        HangUpPage();
        MainUITests.Click(HangUp + "Sell/0");
        // White ticked just before 切换服务器: after a start hang-up sells white.
        MainUITests.Click("UISystem(Clone)/Close");
        // The bottom bar is expanded first, since the settings button sits inside it.
        MainUITests.Click("BottomBtn/Open");
        MainUITests.Click("BottomBtn/Butns/Setting");
        Until(() => MainUITests.Find("UISystem(Clone)/Bottom/ChangeServer") != null);
        MainUITests.Click("UISystem(Clone)/Bottom/ChangeServer");
        Until(() => MainUITests.Find("UICommonHint(Clone)/Right") != null);
        Assert.Equal(Helpers.Language(950170), MainUITests.Label("UICommonHint(Clone)/Text"));
        MainUITests.Click("UICommonHint(Clone)/Right");
        // It leads back to the server's screen, not to the login.
        Assert.Equal(GameStateEnum.Recent_Server, SingleInstance<GameStateMachine>.instance.CurrentState);
        // Confirming the server change leaves the game, and the reloaded save must still hold the
        // white index 0.
        Assert.Equal(new[] { 0 }, StartAgain().m_SellList.ToArray());

        // Blue only, then quit: after a start the window and hang-up have blue only.
        MainUITests.EnterGame();
        UISystem ui = HangUpPage();
        // After re-entry the window reads the saved list back, so white shows as ticked.
        Assert.True(View(ui, HangUp + "Sell/0").GetComponent<UIToggle>().value);
        MainUITests.Click(HangUp + "Sell/0");
        // White is unticked and blue ticked, so the list the quit must keep is just index 2.
        MainUITests.Click(HangUp + "Sell/2");
        EngineHost.Quit();
        // The save is captured before re-entry, and its list is compared after the window has been
        // opened on it.
        LocallySaveFile save = StartAgain();
        MainUITests.EnterGame();
        ui = HangUpPage();
        Assert.False(View(ui, HangUp + "Sell/0").GetComponent<UIToggle>().value);
        Assert.True(View(ui, HangUp + "Sell/2").GetComponent<UIToggle>().value);
        Assert.Equal(new[] { 2 }, save.m_SellList.ToArray());
    }

    [Fact]
    public void HangUpTogglesKeepOneChoicePerRarityAndTheBottomButtonsLeaveTheGame()
    {
        MainUITests.EnterGame();
        LocallySaveFile save = SingleInstance<LocallySaveFile>.instance;
        save.account = "v1hangup";
        // Seeding the sell list with 2 and clearing the decompose list makes only the blue sell
        // box start checked.
        save.m_SellList.Clear();
        save.m_SellList.Add(2);
        save.m_DecoList.Clear();
        // The main screen's settings button opens the base page; the hang-up tab shows its page.
        MainUITests.Click("BottomBtn/Butns/Setting");
        UISystem ui = null;
        Until(() => (ui = UI.GetUI<UISystem>()) != null && View(ui, "UISystem(Clone)/HangUp/Sell/2") != null);
        Frames(2);
        Assert.True(View(ui, "UISystem(Clone)/Base").activeSelf);
        Assert.False(View(ui, "UISystem(Clone)/HangUp").activeSelf);
        MainUITests.Click("UISystem(Clone)/Tabs/HangUp");
        // The hang-up tab hides both the base page and the bottom buttons.
        Assert.False(View(ui, "UISystem(Clone)/Base").activeSelf);
        Assert.False(View(ui, "UISystem(Clone)/Bottom").activeSelf);
        // A checked box stands for a flag that is off: blue equipment is sold, not decomposed.
        Assert.True(View(ui, HangUp + "Sell/2").GetComponent<UIToggle>().value);
        Assert.False(View(ui, HangUp + "Decompose/2").GetComponent<UIToggle>().value);
        Assert.Equal("出售蓝色装备", Text(ui, HangUp + "Sell/2/Label"));
        Assert.Equal("分解蓝色装备", Text(ui, HangUp + "Decompose/2/Label"));
        // Clicking blue decompose clears blue sell, so each rarity keeps a single choice, and the
        // two blue flags follow.
        UICamera.Notify(View(ui, HangUp + "Decompose/2"), "OnClick", null);
        Assert.False(save.bBlueDeco);
        Assert.True(save.bBlueSell);
        Assert.False(View(ui, HangUp + "Sell/2").GetComponent<UIToggle>().value);

        // Closed, it opens again on its base page; changing role asks first, then goes back to the
        // role choice, and hang-up, which was on, is off when the game is entered again.
        MainUITests.Click("UISystem(Clone)/Close");
        MainUITests.Click("RightButtons/GJ(Button)");
        // The hang-up button turns auto fight on and closes the settings window.
        Assert.True(SingleInstance<RoleAutoAction.AutoRealize>.instance.AutoFightState);
        Assert.False(ui.gameObject.activeSelf);
        MainUITests.Click("BottomBtn/Open");
        MainUITests.Click("BottomBtn/Butns/Setting");
        Until(() => MainUITests.Find("UISystem(Clone)/Bottom/ChangeRole") != null);
        // The bottom buttons' labels are read in the order ChangeRole, ChangeServer, Notice, Help.
        Assert.Equal(new[] { "切换角色", "切换服务器", "公告", "客服" },
            System.Array.ConvertAll(new[] { "ChangeRole", "ChangeServer", "Notice", "Help" }, b => Text(ui, "UISystem(Clone)/Bottom/" + b + "/Label")));
        MainUITests.Click("UISystem(Clone)/Bottom/ChangeRole");
        Until(() => UI.GetUI<UICommonHint>() != null && View(UI.GetUI<UICommonHint>(), "UICommonHint(Clone)/Right") != null);
        UICamera.Notify(View(UI.GetUI<UICommonHint>(), "UICommonHint(Clone)/Right"), "OnClick", null);
        // Confirming the hint must send the return request. The scene changes only when the reply
        // below is pushed.
        Assert.NotNull(Request("c2gs_return_select_role"));
        // The server's answer leads to the role choice: the map's character and camera and the main screen are gone.
        Push("gs2c_return_select_role", "{'player_list':[{'player_id':101,'name':'Hero','level':1,'career':1}]}");
        MainUITests.WaitFor(() => MainUITests.Find("UIChoiceRole(Clone)") != null);
        Frames(2);
        // Leaving for the role choice tears down the main screen's bars, the character and the
        // follow camera.
        Assert.Null(MainUITests.Find("BottomBtn"));
        Assert.Null(MainUITests.Find("HeadInfo"));
        Assert.Null(Object.FindObjectOfType<MainCharacterController>());
        Assert.Null(Object.FindObjectOfType<CameraFollow>());
        // Entering again builds a new main screen whose bottom bar opens the settings.
        Push("gs2c_enter_game_ret", "{'map_data_id':1001,'x':9000,'y':9000,'z':0}");
        Push("gs2c_change_map", "{'map_id':1001,'line_id':1}");
        MainUITests.WaitFor(() => MainUITests.Find("BottomBtn/Butns/Setting") != null && MainUITests.Find("HeadInfo/Name") != null);
        Frames(5);
        // Auto fight, on before the role change, is off again after re-entry.
        Assert.False(SingleInstance<RoleAutoAction.AutoRealize>.instance.AutoFightState);
        MainUITests.Click("BottomBtn/Butns/Setting");
        Until(() => MainUITests.Find("UISystem(Clone)/Bottom/ChangeRole") != null);
        Assert.NotNull(MainUITests.Find("UISystem(Clone)/Bottom/ChangeRole"));
        Assert.NotNull(Object.FindObjectOfType<MainCharacterController>());
    }
}
