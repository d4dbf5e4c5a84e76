/*
 * Drives the activity and reward screens through real windows and server messages. Each test calls
 * Begin to reset the activity manager and the player, then feeds messages with Push as
 * single-quoted JSON. It opens or waits for a window, uses Until and Frames until the view is
 * built, and checks labels by path from the window's clone root. It also checks the double-quoted
 * JSON the client sends, read back with Request or checked with Sent. Open builds gs2c_active_info
 * with times relative to Helpers.serverTime, so it must run after Begin has set the clock.
 * Managers and windows are singletons shared by all tests, so several tests reset one before
 * pushing.
 */
using System.Collections.Generic;
using SingleInstance;
using UnityEngine;
using Xunit;
using static ServerHost;

// Activities and rewards, treasure hunt and worship, through the game and the server stand-in.
public class ActivityTests
{
    /// <summary>
    /// Path prefix of the instantiated reward window; the list rows, pages and buttons of every
    /// reward-window test hang under it.
    /// </summary>
    const string Reward = "UIRewardActivity(Clone)/";

    /// <summary>
    /// A single shared instance, so activities pushed by one test are still there in the next
    /// unless Begin clears them.
    /// </summary>
    static ActivityManager Activities { get { return SingleInstance<ActivityManager>.instance; } }

    // The game as started, with no activity yet, and the server time and the player (level, bag,
    // money) a game login gives.
    static void Begin()
    {
        // The manager outlives each test, so it is torn down before the game is started again.
        Activities.OnDestroy();
        Start();
        // Set in milliseconds from the real UTC clock. The offsets the tests add to
        // Helpers.serverTime are seconds (3600 is Open's hour), so the timed tests follow the wall
        // clock.
        MonoSingleInstanceDontDestroy<WinMain>.instance.ServerTime = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        // Level 30, 40 bag slots, and 5000 gold and 5000 coin; windows that check level or money
        // read these values.
        Push("gs2c_player_property", "{'career':1,'level':30,'grid_num':40,'gold':5000,'coin':5000}");
    }

    // The server opens activities: ids from now on for an hour (a start in the future opens later).
    static void Open(int start, params int[] ids)
    {
        // Read once, so every id in one call gets the same start and end.
        long now = Helpers.serverTime;
        List<string> list = new List<string>();
        foreach (int id in ids)
            list.Add("{'id':" + id + ",'start_time':" + (now + start) + ",'end_time':" + (now + 3600) + ",'extendshowtime':0}");
        // Type 1 opens or announces the ids. The acquire-time test sends type 2 with zero times to
        // close them.
        Push("gs2c_active_info", "{'type':1,'ids':[" + string.Join(",", list) + "]}");
    }

    /// <summary>
    /// Sends OnClick to the view at the path, as a touch would, and then lets two frames run so the
    /// handlers and the layout they change have settled before the caller asserts.
    /// </summary>
    static void Click(Component panel, string path)
    {
        UICamera.Notify(View(panel, path), "OnClick", null);
        Frames(2);
    }

    static UIRewardActivity OpenRewardWindow()
    {
        // The window builds its list over later frames, so the caller waits until the first row
        // exists and two more frames have run.
        Activities.OpenRewardActivity();
        UIRewardActivity ui = UI.GetUI<UIRewardActivity>();
        Until(() => View(ui, Reward + "List/Item0") != null);
        Frames(2);
        return ui;
    }

    [Fact]
    public void RewardWindowListsTheOpenActivitiesAndSendsTheCdKey()
    {
        Begin();
        // Ids 11, 7 and 3 all started ten seconds ago, so all three are running.
        Open(-10, 11, 7, 3);
        UIRewardActivity ui = OpenRewardWindow();
        // The reward tab in its order: login gift, then the gift code; the chest is a limited-time one.
        Assert.Equal(Helpers.Language(910011), Text(ui, Reward + "List/Item0/Label"));
        Assert.Equal(Helpers.Language(910007), Text(ui, Reward + "List/Item1/Label"));
        // Only two rows: id 3 belongs to the limited-time tab, not to this one.
        Assert.Null(View(ui, Reward + "List/Item2"));
        Assert.True(View(ui, Reward + "RewardUsual").activeSelf);

        Click(ui, Reward + "List/Item1");
        Assert.True(View(ui, Reward + "CDKey").activeSelf);
        Assert.False(View(ui, Reward + "RewardUsual").activeSelf);
        UIInput input = View(ui, Reward + "CDKey/Input").GetComponent<UIInput>();
        // A code of another length than 16 is refused by the panel and nothing goes out.
        input.value = "SHORT";
        Click(ui, Reward + "CDKey/Button");
        // Sent is false, so the five-letter code produced no request at all.
        Assert.False(Sent("c2gs_cdk_code"));
        input.value = "ABCDEFGHIJKLMNOP";
        Click(ui, Reward + "CDKey/Button");
        // The request carries the code as id with type 0, and the field is emptied once it is
        // sent.
        Assert.Equal("{\"id\":\"ABCDEFGHIJKLMNOP\",\"type\":0}", Request("c2gs_cdk_code"));
        Assert.Equal(string.Empty, input.value);
    }

    [Fact]
    public void ALoginGiftPrizeIsClaimedAndFollowsTheAnswer()
    {
        Begin();
        Open(-10, 11);
        // Two login days: the tiers of 1 and 2 days can be taken, the third not yet.
        Push("gs2c_active_state", "{'id':11,'state':2,'prize_state':0}");
        UIRewardActivity ui = OpenRewardWindow();
        const string Rows = Reward + "RewardUsual/Prizes/Grid/";
        // Text 911001 is formatted with the tier's day count, 1 for the first row.
        Assert.Equal(string.Format(Helpers.Language(911001), 1), Text(ui, Rows + "Prize/Condition"));
        Assert.Equal(Helpers.Language(Define.ID_Activity_Receive), Text(ui, Rows + "Prize/Button/Label"));
        Assert.Equal(Helpers.Language(Define.ID_Activity_NotCanReceive), Text(ui, Rows + "Prize2/Button/Label"));
        // The third tier, three days, is past the two days reached, so its button is disabled.
        Assert.False(View(ui, Rows + "Prize2/Button").GetComponent<UIButton>().isEnabled);

        Click(ui, Rows + "Prize/Button");
        Assert.Equal("{\"id\":11,\"order\":1}", Request("c2gs_get_active_award"));
        // The button is disabled as soon as the request goes out, before any answer, so a second
        // press sends nothing.
        Assert.False(View(ui, Rows + "Prize/Button").GetComponent<UIButton>().isEnabled);
        // ret 1 is a granted claim: the row's label changes to text 70131 and the tier's state
        // becomes Yet.
        Push("gs2c_get_active_award", "{'id':11,'order':1,'ret':1}");
        Assert.Equal(Helpers.Language(70131), Text(ui, Rows + "Prize/Button/Label"));
        Assert.Equal(ActivityPrizeState_Type.Yet, ((RewardActivityDataBase)Activities.GetActivity(11)).GetActivityPrizeData(1).prizeState);

        // A refused claim lets the row be pressed again.
        Click(ui, Rows + "Prize1/Button");
        // Only checks that a claim went out; the refusal that follows is for order 2.
        Assert.NotNull(Request("c2gs_get_active_award"));
        Push("gs2c_get_active_award", "{'id':11,'order':2,'ret':0}");
        Assert.True(View(ui, Rows + "Prize1/Button").GetComponent<UIButton>().isEnabled);
    }

    [Fact]
    public void TheDailyWindowShowsARunningActivityAndJoinsIt()
    {
        Begin();
        // Id 8 is running; id 10 opens in ten minutes and stays closed until then.
        Open(-10, 8);
        Open(600, 10);
        DailyActivityDataBase feast = (DailyActivityDataBase)Activities.GetActivity(8);
        // The feast notice slot holds the very object the manager lists under id 8.
        Assert.Same(feast, Activities.notice[Activity_Type.Feast]);
        Assert.Equal(ActivityState_Type.Close, Activities.GetActivity(10).state);

        // Jumping to the feast selects it in the daily window, which is fetched next.
        Activities.SkipToDailyActivity(feast);
        UIDailyActivity ui = UI.GetUI<UIDailyActivity>();
        const string Panel = "UIDailyActivity(Clone)/DailyUsual/";
        // The wait covers both the prop row being created and its being shown.
        Until(() => View(ui, Panel + "Props/Prop") != null && View(ui, Panel + "Props/Prop").activeSelf);
        Frames(2);
        Assert.Equal(Helpers.Language(910408), Text(ui, Panel + "Details"));
        Assert.False(View(ui, Panel + "NoOpen").activeSelf);
        // The end is now + 3600, so the countdown reads one hour. The pattern also accepts any
        // time in the following minute, since real seconds pass while the window loads.
        Assert.Matches("^(1小时0分0秒|0小时59分5[0-9]秒)$", Text(ui, Panel + "Countdown/Content"));
        Assert.Equal("1", Text(ui, Panel + "Props/Prop/Num"));
        Click(ui, Panel + "Button");
        // Joining sends the activity id as activity_id.
        Assert.Equal("{\"activity_id\":8}", Request("c2gs_pre_enter_map_activity"));

        // The siege starts in ten minutes: it is listed, not open, and joining is refused.
        Click(ui, "UIDailyActivity(Clone)/List/Item1");
        // Item1 is the siege row; its NoOpen mark shows because its start is still ten minutes
        // ahead.
        Assert.True(View(ui, Panel + "NoOpen").activeSelf);
        Click(ui, Panel + "Button");
        Assert.False(Sent("c2gs_pre_enter_map_activity"));
    }

    [Fact]
    public void ATreasureHuntShowsThePoolSendsTheHuntAndPopsThePrize()
    {
        Begin();
        Open(-10, 48);
        // The pool holds two of one item, the score is 7, and the hunts are of 1, 10 and 50 draws
        // with exchange rates 10 and 8.
        Push("gs2c_treasure_hunt_init", "{'items':[{'item_data_id':20000001,'cnt':2}],'player_score':7,'pay_item':{'item_data_id':80000100,'num':1},'hunt_type':[1,10,50],'exchange_rate':[10,8]}");
        UITreasureHunt ui = UI.GetUI<UITreasureHunt>();
        const string Page = "UITreasureHunt(Clone)/Treasure/";
        Until(() => View(ui, Page + "Once/Cost") != null && View(ui, Page + "Once/Cost").activeInHierarchy);
        Frames(2);
        Assert.Equal("7", Text(ui, Page + "Score"));
        // Costs match the draw count times 10, the first rate: 1 × 10 = 10 and 50 × 10 = 500.
        Assert.Equal("10", Text(ui, Page + "Once/Cost"));
        Assert.Equal("500", Text(ui, Page + "Fifty/Cost"));
        Assert.Equal("2", Text(ui, Page + "Pool/Prop0/Num"));

        Click(ui, Page + "Ten");
        // The ten-draw button sends type 10 with price_type 2.
        Assert.Equal("{\"type\":10,\"price_type\":2}", Request("c2gs_treasure_hunt_start"));
        // A granted start (ret 1) makes the client send the end request itself. It also shows the
        // settlement with the 3 won and adds one personal record.
        Push("gs2c_treasure_hunt_start", "{'ret':1,'item_id':20000001,'item_num':3}");
        Assert.NotNull(Request("c2gs_treasure_hunt_end"));
        Assert.True(View(ui, Page + "Settlement").activeSelf);
        Assert.Equal("3", Text(ui, Page + "Settlement/Grid/Prop/Num"));
        Assert.Single(SingleInstance<TreasureHuntManager>.instance.PersonalRecords);
        // While a hunt is being settled another one is refused.
        Click(ui, Page + "Once");
        Assert.False(Sent("c2gs_treasure_hunt_start"));

        // The depot page lists what the hunts put there, each with its count and binding.
        Push("gs2c_treasure_hunt_depot_init", "{'items':[{'item_id':20000001,'item_num':3,'item_binding':1,'item_index':0},{'item_id':80000001,'item_num':1,'item_binding':0,'item_index':1}]}");
        Click(ui, Page + "Bag");
        const string Depot = "UITreasureHunt(Clone)/Bag/Grid/";
        Assert.True(View(ui, Depot + "Prop").activeInHierarchy);
        Assert.Equal(("3", true), (Text(ui, Depot + "Prop/Number"), View(ui, Depot + "Prop/Bind").activeSelf));
        // The icon sprite name is "item_" followed by the item id.
        Assert.Equal("item_80000001", View(ui, Depot + "Prop1/Icon").GetComponent<UISprite>().spriteName);
        // The depot page closes the window.
        Assert.True(View(ui, "UITreasureHunt(Clone)/Bag").activeSelf);
        Click(ui, "UITreasureHunt(Clone)/Bag/Close");
        Assert.False(ui.gameObject.activeSelf);
        // So does the exchange page, which the first commit leaves empty.
        Push("gs2c_treasure_hunt_init", "{'items':[],'player_score':7,'pay_item':{'item_data_id':80000100,'num':1},'hunt_type':[1,10,50],'exchange_rate':[10,8]}");
        // Pushing a fresh init with an empty pool before the click keeps the exchange page from
        // listing old items.
        Click(ui, Page + "Redeem");
        Assert.True(View(ui, "UITreasureHunt(Clone)/Redeem").activeSelf);
        Click(ui, "UITreasureHunt(Clone)/Redeem/Close");
        Assert.False(ui.gameObject.activeSelf);
    }

    [Fact]
    public void WorshipShowsTheLordSendsTheChoiceAndPlaysItsEffect()
    {
        Begin();
        // host_name fills Host and flower 3 fills FlowerCount. The single 0 among the four
        // left_count entries goes with the disabled Coin button below.
        Push("gs2c_worship_info", "{'have_host':1,'host_name':'Lord','flower':3,'rotten_egg':1,'left_count':[2,2,0,1]}");
        UIWorshipSystem ui = UI.GetUI<UIWorshipSystem>();
        const string View_ = "UIWorshipSystem(Clone)/";
        Until(() => View(ui, View_ + "Host") != null);
        Frames(2);
        Assert.Equal("Lord", Text(ui, View_ + "Host"));
        Assert.Equal(string.Format(Helpers.Language(Define.ID_Worship_Flower), 3), Text(ui, View_ + "FlowerCount"));
        // No coin worship is left today: its button cannot be pressed.
        Assert.False(View(ui, View_ + "Coin").GetComponent<UIButton>().isEnabled);

        Click(ui, View_ + "Flower");
        // The flower button sends operation_type 1.
        Assert.Equal("{\"operation_type\":1}", Request("c2gs_worship"));
        Push("gs2c_worship_state", "{'result':0,'operation_type':1,'daily_left_count':1,'state_count':4}");
        // state_count 4 replaces the 3 shown before, and the answer's effect object appears under
        // Effects.
        Assert.Equal(string.Format(Helpers.Language(Define.ID_Worship_Flower), 4), Text(ui, View_ + "FlowerCount"));
        Assert.Equal(string.Format(Helpers.Language(Define.ID_Worship_Surplus), 1), Text(ui, View_ + "RottenEgg/Surplus"));
        Assert.NotNull(View(ui, View_ + "Effects/WorshipFlower"));
    }

    [Fact]
    public void TheLimitedTimePanelsShowTheChestTheDailyBagAndTheRanking()
    {
        Begin();
        // Ids 3, 51 and 31 are all running; the wait below for Item2 means all three are listed.
        Open(-10, 3, 51, 31);
        // Opens the reward window on its limited-time tab rather than the reward tab.
        Activities.OpenLimitTimeActivity();
        UIRewardActivity ui = UI.GetUI<UIRewardActivity>();
        Until(() => View(ui, Reward + "List/Item2") != null);
        Frames(2);
        // The chest, id 3, is the page shown first, and as it is running its NoOpen mark stays
        // hidden.
        Assert.True(View(ui, Reward + "HeavenChest").activeSelf);
        Assert.Equal(Helpers.Language(910403), Text(ui, Reward + "HeavenChest/Details"));
        Assert.False(View(ui, Reward + "HeavenChest/NoOpen").activeSelf);

        Click(ui, Reward + "List/Item1");
        Assert.True(View(ui, Reward + "EveryDay").activeSelf);
        // The bag's three tiers, each with the value it shows.
        Transform tiers = View(ui, Reward + "EveryDay/Child/Grid").transform;
        Assert.Equal(3, tiers.childCount);
        // The third tier is the one checked for its shown value of 18 yuanbao.
        Assert.Equal("价值18元宝", tiers.GetChild(2).Find("Up").GetComponent<UILabel>().text);

        // Every other showing of a ranking first asks the server for the rank rewards.
        Click(ui, Reward + "List/Item2");
        Assert.True(View(ui, Reward + "Ranking").activeSelf);
        // The first showing asks for id 31's rank rewards; after the state push the second showing
        // sends nothing.
        Assert.Equal("{\"id\":31}", Request("c2gs_rank_reward_info"));
        Push("gs2c_active_state", "{'id':31,'state':2,'prize_state':0}");
        Click(ui, Reward + "List/Item2");
        Assert.False(Sent("c2gs_rank_reward_info"));
        // Text 911003 is formatted with rank bounds 1 and 1 for the first prize row, whose button
        // can be pressed.
        Assert.Equal(string.Format(Helpers.Language(911003), 1, 1), Text(ui, Reward + "Ranking/Prizes/Grid/Prize/Condition"));
        Assert.True(View(ui, Reward + "Ranking/Prizes/Grid/Prize/Button").GetComponent<UIButton>().isEnabled);
    }

    [Fact]
    public void PointCardsShowTheirPricesAndTheCardsTheServerSays()
    {
        Begin();
        // Id 18 is the point-card activity. Before the server says anything, the month card shows
        // its buy label, 30 days and its fixed prices.
        Open(-10, 18);
        UIRewardActivity ui = OpenRewardWindow();
        const string Month = Reward + "PointCard/Month/";
        Assert.True(View(ui, Reward + "PointCard").activeSelf);
        Assert.Equal(Helpers.Language(10030), Text(ui, Month + "LeftButton/Label"));
        Assert.Equal(string.Format(Helpers.Language(901066), 30), Text(ui, Month + "LeftTime1"));
        Assert.Equal(("300元宝", "100绑定元宝", "100元宝到账"), (Text(ui, Month + "LeftNumber1"), Text(ui, Month + "LeftNumber2"), Text(ui, Month + "LeftTips2")));

        // The server says card 1 is owned with 20 days left and today's reward not taken.
        Push("gs2c_time_card_info", "{'time_card_infos':[{'type':1,'left_day':20}]}");
        // State 0 with prize_state 1 is the case the comment above describes, and it turns the
        // left button into the claim (text 80036).
        Push("gs2c_active_state", "{'id':18,'state':0,'prize_state':1}");
        Assert.Equal(Helpers.Language(80036), Text(ui, Month + "LeftButton/Label"));
        Assert.Equal(string.Format(Helpers.Language(901066), 20), Text(ui, Month + "LeftTime1"));
        Click(ui, Month + "LeftButton");
        // Claiming the card's daily gold sends its card type, 1.
        Assert.Equal("{\"type\":1}", Request("c2gs_get_time_card_daily_gold"));
    }

    [Fact]
    public void SigningInSendsTodayAndMarksItSigned()
    {
        Begin();
        // Reset before the push, because the reminder asserted next must come from that info
        // alone.
        SIDM.instance.Destroy();
        // Day 2 of the month: day 1 is signed, today can be.
        Push("gs2c_sign_in_info", "{'sign':2,'order':2,'serial_days':1,'serial_sign':0}");
        // An unsigned today raises the reminder even before the window is opened.
        Assert.True(SIDM.instance.reminder);
        UISignIn ui = UI.OpenUI<UISignIn>();
        const string View_ = "UISignIn(Clone)/";
        Until(() => View(ui, View_ + "Day") != null);
        Frames(2);
        // The label goes from 1/28 to 2/28 once the claim for order 2 is answered with ret 1. The
        // State mark then shows and the reminder clears.
        Assert.Equal("1/28", Text(ui, View_ + "Day"));
        Click(ui, View_ + "Button");
        Assert.Equal("{\"order\":2}", Request("c2gs_get_sign_in_award"));
        Push("gs2c_get_sign_in_award", "{'ret':1,'order':2}");
        Assert.Equal("2/28", Text(ui, View_ + "Day"));
        Assert.True(View(ui, View_ + "State").activeSelf);
        Assert.False(SIDM.instance.reminder);
    }

    [Fact]
    public void StreakRewardsShowTheirDaysAndOpenTheirTips()
    {
        Begin();
        // The item tips read the main character's level: the player stands on his map.
        EnterScene();
        // Reset after entering the scene, so only the streak info pushed next counts.
        SIDM.instance.Destroy();
        // Three days signed in a row: the day-3 streak reward is taken, the day-7 one is not yet.
        Push("gs2c_sign_in_info", "{'sign':14,'order':4,'serial_days':3,'serial_sign':8}");
        UISignIn ui = UI.OpenUI<UISignIn>();
        const string Serials = "UISignIn(Clone)/Serials/";
        Until(() => View(ui, Serials + "Serial1/Sign") != null);
        Frames(2);
        // The taken day-3 streak shows text 70131. The day-7 one shows text 70129 formatted with 7
        // and the icon of its item.
        Assert.Equal(Helpers.Language(70131), Text(ui, Serials + "Serial0/Sign"));
        Assert.Equal(string.Format(Helpers.Language(70129), 7), Text(ui, Serials + "Serial1/Sign"));
        Assert.Equal("item_40000002", View(ui, Serials + "Serial1/Icon").GetComponent<UISprite>().spriteName);
        // Clicking the streak opens the goods tips for that same item, so the icons match.
        Click(ui, Serials + "Serial1");
        UIGoodsTips tips = UI.GetUI<UIGoodsTips>();
        Until(() => View(tips, "UIGoodsTips(Clone)/OtherGoodsTips/Icon") != null);
        Frames(2);
        Assert.Equal("item_40000002", View(tips, "UIGoodsTips(Clone)/OtherGoodsTips/Icon").GetComponent<UISprite>().spriteName);
    }

    [Fact]
    public void DailyGoalsAreListedAndGoWhereTheySay()
    {
        Begin();
        // No task done yet (another test may have left some).
        TaskManager.instance.Destroy();
        UIDaily ui = UI.OpenUI<UIDaily>(PanelShowStyle.CenterScaleBigNomal);
        const string Grid = "UIDaily(Clone)/List/Grid/";
        // Waiting for Node2 means the first three goals are laid out.
        Until(() => View(ui, Grid + "Node2") != null);
        Frames(2);
        Assert.Equal(Helpers.Language(920711), Text(ui, Grid + "Node1/Name"));
        Assert.Equal("daily_boss", View(ui, Grid + "Node1/Head").GetComponent<UISprite>().spriteName);
        // The dreamland goal waits for its task: its button shows so and says which task.
        Assert.Equal("common_button_gray", View(ui, Grid + "Node2/Button").GetComponent<UISprite>().spriteName);
        Click(ui, Grid + "Node2/Button");
        // The hint names the missing task with text 800002 inside text 70299. It is closed before
        // the next click.
        UICommonHint hint = UI.GetUI<UICommonHint>();
        Until(() => View(hint, "UICommonHint(Clone)/Text") != null);
        Assert.Equal(string.Format(Helpers.Language(70299), Helpers.Language(800002)), Text(hint, "UICommonHint(Clone)/Text"));
        UI.CloseUI<UICommonHint>();

        // The copy goal closes the window and opens the copies.
        Click(ui, Grid + "Node0/Button");
        Assert.False(ui.gameObject.activeSelf);
        Assert.NotNull(UI.GetUI<UICopy>());
        // The treasure hunt goal asks the server for the hunt, whose answer opens it.
        UI.OpenUI<UIDaily>(PanelShowStyle.CenterScaleBigNomal);
        Until(() => View(ui, Grid + "Node3/Button") != null && ui.gameObject.activeSelf);
        Assert.Equal(Helpers.Language(910048), Text(ui, Grid + "Node3/Name"));
        Click(ui, Grid + "Node3/Button");
        // The treasure hunt goal sends an empty init request; the hunt window opens only on the
        // answer.
        Assert.Equal("{}", Request("c2gs_treasure_hunt_init"));
    }

    [Fact]
    public void TheOfflineRewardIsClaimedAndItsWindowCloses()
    {
        Begin();
        // A report without offline exp opens nothing; one with it opens the window.
        Push("gs2c_offline_exp", "{'offline_time':60,'offline_exp':0}");
        // With offline_exp 0 no window exists at all, not even a hidden one.
        Assert.Null(UI.GetUI<UIOfflineReward>());
        // 7260 seconds offline with 500 exp and two of one item.
        Push("gs2c_offline_exp", "{'offline_time':7260,'offline_exp':500,'items':[{'item_data_id':20000001,'num':2}]}");
        UIOfflineReward ui = UI.GetUI<UIOfflineReward>();
        Assert.NotNull(ui);
        const string View_ = "UIOfflineReward(Clone)/";
        Until(() => View(ui, View_ + "Exp") != null);
        Frames(2);
        // The exp label reads "经验500" (exp 500); the item count fills the first reward prop.
        Assert.Equal("经验500", Text(ui, View_ + "Exp"));
        Assert.Equal("20", Text(ui, View_ + "Button2/Cost"));
        Assert.Equal("2", Text(ui, View_ + "Reward/Prop0/Num"));
        Click(ui, View_ + "Button2");
        // The second button claims with type 2, and an empty answer is enough to hide the window.
        Assert.Equal("{\"type\":2}", Request("c2gs_get_offline_exp"));
        Push("gs2c_get_offline_exp", "{}");
        Assert.False(ui.gameObject.activeSelf);
    }

    [Fact]
    public void ResourcesToFindBackOpenTheirWindowAndAreBoughtBack()
    {
        Begin();
        // Deleted before the push, as the NotNull check below expects the window to open on it.
        PlayerPrefs.DeleteKey("openRes");
        Push("gs2c_resource_recovery_info", "{'info':[{'id':1,'count':2}]}");
        UIResFindBack ui = UI.GetUI<UIResFindBack>();
        Assert.NotNull(ui);
        const string Item = "UIResFindBack(Clone)/List/Grid/Item/";
        // The row exists before its texts are filled, so the wait also needs a non-empty name.
        Until(() => View(ui, Item + "Name") != null && Text(ui, Item + "Name") != string.Empty);
        Assert.Equal("经验", Text(ui, Item + "Name"));
        // Id 1 is exp ("经验"), and its row shows a recovery amount of 600.
        Assert.Equal("600", Text(ui, Item + "Pros/Pro/Count"));
        Click(ui, Item + "Button");
        // Pressing the row's button shows the Hint view.
        Assert.True(View(ui, "UIResFindBack(Clone)/Hint").activeSelf);
    }

    [Fact]
    public void BecomeStrongerListsTheWaysOfTheChosenKind()
    {
        Begin();
        // The static start tab and row are set before the window opens, so it opens on that kind.
        UIStrong.m_startIndex = 2;
        UIStrong.m_rowIndex = 1;
        UIStrong ui = UI.OpenUI<UIStrong>();
        const string View_ = "UIStrong(Clone)/Strong/";
        // The wait covers both the first way row and the Strong page being active.
        Until(() => View(ui, View_ + "Info/Grid/Node/Name") != null && View(ui, "UIStrong(Clone)/Strong").activeSelf);
        Frames(2);
        Assert.Equal("强化装备", Text(ui, View_ + "Info/Grid/Node/Name"));
        Assert.Equal("装备", Text(ui, View_ + "Types/Grid/Node/Label"));
        // Another kind's tab lists its ways; the top tabs switch to the world bosses and back.
        Click(ui, View_ + "Types/Node1");
        // Node1's ways start with upgrading skills ("升级技能"), where the first kind started with
        // enhancing equipment ("强化装备").
        Assert.Equal("升级技能", Text(ui, View_ + "Info/Grid/Node/Name"));
        Click(ui, "UIStrong(Clone)/Tab1");
        Assert.True(View(ui, "UIStrong(Clone)/WorldBoss").activeSelf);
        Assert.False(View(ui, "UIStrong(Clone)/Strong").activeSelf);
        Click(ui, "UIStrong(Clone)/Tab2");
        Assert.True(View(ui, "UIStrong(Clone)/Strong").activeSelf);
        Assert.False(View(ui, "UIStrong(Clone)/WorldBoss").activeSelf);
    }

    [Fact]
    public void TheLotteryFollowsItsActivityAndItsRewardState()
    {
        Begin();
        // Id 49 announced ten minutes ahead already becomes the lottery's data, in the Close
        // state.
        Open(600, 49);
        Assert.Same(Activities.GetActivity(49), Lottery.m_data);
        Assert.Equal(ActivityState_Type.Close, Lottery.m_data.state);
        // Opening the same id again with a past start moves that same object to Open.
        Open(-10, 49);
        Assert.Equal(ActivityState_Type.Open, Lottery.m_data.state);
        // Open, its window opens as its entry button opens it, and closes.
        UILottery window = UI.OpenUI<UILottery>(PanelShowStyle.Nomal);
        window.SetCommand("open:!");
        Until(() => View(window, "UILottery(Clone)/Close") != null);
        Click(window, "UILottery(Clone)/Close");
        Assert.False(window.gameObject.activeSelf);
        LotteryActivityData lottery = (LotteryActivityData)Lottery.m_data;
        // prize_state 0 leaves today's reward to take; the push that follows with 1 takes it away.
        Push("gs2c_active_state", "{'id':49,'state':0,'prize_state':0}");
        Assert.True(lottery.canReceiveReward);
        // State 1: today's reward is taken.
        Push("gs2c_active_state", "{'id':49,'state':0,'prize_state':1}");
        Assert.False(lottery.canReceiveReward);
    }

    [Fact]
    public void SevenDaysTargetUnlocksTheDaysSinceItsStart()
    {
        Begin();
        // Reset so the days unlocked come only from this activity's start.
        SevenDaysTargetDataManager.instance.Destroy();
        // Started two days ago: days 1 to 3 are unlocked.
        Open(-2 * Helpers.secondOfDay - 10, 50);
        UISevenDaysTarget ui = UI.OpenUI<UISevenDaysTarget>();
        ui.SetCommand("open:!");
        const string Days = "UISevenDaysTarget(Clone)/Panel/Days/";
        Until(() => View(ui, Days + "Day0/Label") != null && Text(ui, Days + "Day0/Label") != string.Empty);
        Frames(2);
        // Day and tab labels are the first parts of comma-separated language texts.
        Assert.Equal(Helpers.Language(Define.ID_SevenDaysTarget_DaysDes).Split(',')[0], Text(ui, Days + "Day0/Label"));
        Assert.False(View(ui, Days + "Day2/Lock").activeSelf);
        Assert.True(View(ui, Days + "Day3/Lock").activeSelf);
        Assert.Equal(Helpers.Language(Define.ID_SevenDaysTarget_TabTitle).Split(',')[0], Text(ui, "UISevenDaysTarget(Clone)/Panel/Tabs/Tab0/Label"));
    }

    [Fact]
    public void TheRechargeRankingShowsTheRanksAndThePlayersPrize()
    {
        Begin();
        Open(-10, 47);
        UIRechargeRanking ui = UI.OpenUI<UIRechargeRanking>();
        const string View_ = "UIRechargeRanking(Clone)/";
        // The description is filled after the row exists, hence the wait for a non-empty text.
        Until(() => View(ui, View_ + "Des") != null && Text(ui, View_ + "Des") != string.Empty);
        Assert.Equal(Helpers.Language(910147), Text(ui, View_ + "Des"));
        // The ranking rows are filled in the order of the pushed infos: Top first, then Next.
        Push("gs2c_pay_rank_info", "{'infos':[{'rank':1,'name':'Top','career':1,'fight':900,'level':40,'totalAmount':5000},{'rank':2,'name':'Next','career':2,'fight':800,'level':35,'totalAmount':3000}]}");
        Transform rows = View(ui, View_ + "Ranking/View/Grid").transform;
        Assert.Equal("Top", rows.GetChild(0).Find("Name").GetComponent<UILabel>().text);
        Assert.Equal("Next", rows.GetChild(1).Find("Name").GetComponent<UILabel>().text);
        Assert.Equal(Helpers.Language(911004), Text(ui, View_ + "Prizes/View/Grid/Node/Order"));
    }

    [Fact]
    public void TheGiftWindowShowsTheFirstUntakenTierAndClaimsIt()
    {
        Begin();
        Open(-10, 11);
        // State 1 is one login day, so the first tier can be taken.
        Push("gs2c_active_state", "{'id':11,'state':1,'prize_state':0}");
        // The gift activity is chosen before the window opens, so the window shows the login gift.
        Activities.SkipToGiftActivity(Activity_Type.LoginGift);
        UIGift ui = UI.OpenUI<UIGift>();
        Until(() => View(ui, "UIGift(Clone)/Tips") != null && Text(ui, "UIGift(Clone)/Tips") != string.Empty);
        Frames(3);
        // The tips use text 910111 with 1, and the content shows tier 1's condition.
        Assert.Equal(string.Format(Helpers.Language(910111), 1), Text(ui, "UIGift(Clone)/Tips"));
        Assert.Equal(string.Format(Helpers.Language(911001), 1), Text(ui, "UIGift(Clone)/Content"));
        Click(ui, "UIGift(Clone)/Button");
        Assert.Equal("{\"id\":11,\"order\":1}", Request("c2gs_get_active_award"));
        Push("gs2c_get_active_award", "{'id':11,'order':1,'ret':1}");
        // The taken tier gives way to the next one, not reached yet.
        Assert.Equal(string.Format(Helpers.Language(911001), 2), Text(ui, "UIGift(Clone)/Content"));
        // The button then reads text 10070, as the next tier is not reached.
        Assert.Equal(Helpers.Language(10070), Text(ui, "UIGift(Clone)/Button/Label"));
    }

    [Fact]
    public void TheRewardBoxShowsTheItemsOfAnOpenedBox()
    {
        Begin();
        UIRewordPanel ui = UI.OpenUI<UIRewordPanel>();
        Until(() => View(ui, "UIRewordPanel(Clone)/LittleReword") != null);
        Frames(2);
        // Opening a box of one item with count 3 yields one grid row showing 3.
        ui.OpenRewordPanel(new Item(20000001), 3);
        Frames(2);
        Transform grid = View(ui, "UIRewordPanel(Clone)/LittleReword/Grid").transform;
        Assert.Equal(1, grid.childCount);
        Assert.Equal("3", grid.GetChild(0).Find("Num").GetComponent<UILabel>().text);
    }

    [Fact]
    public void ABoxOfTwelveTurnsItsPagesByDragEvenAfterAnEarlierBoxWasDestroyed()
    {
        Begin();
        // Opens the reward panel, fills it with twelve items of counts 1 to 12, switches to the
        // large panel and returns its page container.
        System.Func<Transform> openBoxOfTwelve = () =>
        {
            UIRewordPanel ui = UI.OpenUI<UIRewordPanel>();
            Until(() => View(ui, "UIRewordPanel(Clone)/LargeRewordPanel") != null);
            Frames(2);
            for (int i = 0; i < 12; i++)
                ui.OpenRewordPanel(new Item(20000001), i + 1);
            ui.OpenLargePanel();
            Frames(2);
            return View(ui, "UIRewordPanel(Clone)/LargeRewordPanel/Grids").transform;
        };
        // The first box goes with its screen (as a map change deletes the panels); the second is dragged.
        openBoxOfTwelve();
        // Deletes the whole window, so the second call builds a new one.
        UI.DelUI<UIRewordPanel>();
        Transform pages = openBoxOfTwelve();
        // The twelve items fill two pages.
        Assert.Equal(2, pages.childCount);
        Transform item = pages.GetChild(0).Find("IconGrid").GetChild(0);
        // A drag of 20 to the left on an item of the first page hides that page and shows the
        // second.
        UICamera.Notify(item.gameObject, "OnDrag", new Vector2(-20, 0));
        Assert.False(pages.GetChild(0).gameObject.activeSelf);
        Assert.True(pages.GetChild(1).gameObject.activeSelf);
    }

    [Fact]
    public void PrizeTiersFollowTheProgressAndTheTakenBits()
    {
        Begin();
        Open(-10, 15);
        TotalPaycheckActivityData paid = (TotalPaycheckActivityData)Activities.GetActivity(15);
        // 300 paid reaches both tiers (60 and 300); bit 1 says the first is taken.
        Push("gs2c_active_state", "{'id':15,'state':300,'prize_state':2}");
        Assert.Equal(300, paid.totalPaycheckNum);
        Assert.Equal(ActivityPrizeState_Type.Yet, paid.GetActivityPrizeData(1).prizeState);
        Assert.Equal(ActivityPrizeState_Type.Can, paid.GetActivityPrizeData(2).prizeState);
        Assert.True(paid.reminder);
        // A lower amount never takes a reached tier back; a clear bit keeps the state.
        Push("gs2c_active_state", "{'id':15,'state':10,'prize_state':0}");
        Assert.Equal(ActivityPrizeState_Type.Yet, paid.GetActivityPrizeData(1).prizeState);
        Assert.Equal(ActivityPrizeState_Type.Can, paid.GetActivityPrizeData(2).prizeState);
    }

    [Fact]
    public void AClosedActivityStaysListedOnlyUntilItsAcquireTime()
    {
        Begin();
        long now = Helpers.serverTime;
        // Id 11 stays shown until now + 2; id 15 has no acquire time.
        Push("gs2c_active_info", "{'type':1,'ids':[{'id':11,'start_time':" + (now - 10) + ",'end_time':" + (now + 3600) + ",'extendshowtime':" + (now + 2) + "},{'id':15,'start_time':" + (now - 10) + ",'end_time':" + (now + 3600) + ",'extendshowtime':0}]}");
        Assert.Equal(2, Activities.GetTabActivity(ActivityTab_Type.RewardActivity).Count);
        // Type 2 closes both. Only id 11 stays listed, and only until its acquire time two seconds
        // ahead passes.
        Push("gs2c_active_info", "{'type':2,'ids':[{'id':11,'start_time':0,'end_time':0,'extendshowtime':0},{'id':15,'start_time':0,'end_time':0,'extendshowtime':0}]}");
        Assert.Equal(ActivityState_Type.Close, Activities.GetActivity(11).state);
        List<ActivityDataBase> shown = Activities.GetTabActivity(ActivityTab_Type.RewardActivity);
        Assert.Single(shown);
        Assert.Equal(11, shown[0].id);
        Until(() => Activities.GetTabActivity(ActivityTab_Type.RewardActivity).Count == 0);
        Assert.Empty(Activities.GetTabActivity(ActivityTab_Type.RewardActivity));
    }

    [Fact]
    public void ADailyActivityAnnouncedForLaterOpensAtItsStartAndClosesAtItsEnd()
    {
        Begin();
        // Seconds ahead: the real clock passing a second or two while the message comes in leaves it announced.
        long now = Helpers.serverTime;
        // The siege opens 3 seconds from now and ends at 5.
        Push("gs2c_active_info", "{'type':1,'ids':[{'id':10,'start_time':" + (now + 3) + ",'end_time':" + (now + 5) + ",'extendshowtime':0}]}");
        ActivityDataBase siege = Activities.GetActivity(10);
        // While announced it fills the siege notice slot; when it closes the slot is cleared.
        Assert.Same(siege, Activities.notice[Activity_Type.MonsterSiege]);
        Assert.Equal(ActivityState_Type.Close, siege.state);
        Until(() => siege.state == ActivityState_Type.Open);
        // Opening raises the siege's reminder.
        Assert.True(siege.reminder);
        Until(() => siege.state == ActivityState_Type.Close);
        Assert.Null(Activities.notice[Activity_Type.MonsterSiege]);
    }

    [Fact]
    public void OnTheTreasureMapTheTargetShowsTheDropsAndTheTimeLeft()
    {
        // Starts from PurgatoryTests' reset instead of Begin, as this test enters a map.
        PurgatoryTests.Fresh();
        long now = Helpers.serverTime;
        // Id 39 runs for ten minutes; its message has no extendshowtime.
        Push("gs2c_active_info", "{'type':1,'ids':[{'id':39,'start_time':" + (now - 10) + ",'end_time':" + (now + 600) + "}]}");
        // Entering goes through two messages: the pre-enter answer, then the map change to 4002.
        Push("gs2c_pre_enter_map_activity", "{'map_data_id':4002,'x':5000,'y':0,'z':5000}");
        Push("gs2c_change_map", "{'map_id':4002,'line_id':1,'end_time':0}");
        // Once the map type is the treasure map, five frames let the target panel build.
        Until(() => SceneHelper.s_currentMapType == CommonEnum.Map_Type.FamTreasure);
        Frames(5);
        // The target manager is found in the scene, and the paths below are relative to its
        // object.
        TargetManager main = Object.FindObjectOfType<TargetManager>();
        Assert.True(View(main, "FamTreasure").activeSelf);
        Assert.Equal(Helpers.Language(Define.ID_Activity_FamTreasureTitle), Text(main, "FamTreasure/Title"));
        // One drop shows 5; the second prop slot is hidden, as there is no second drop.
        Assert.Equal("5", Text(main, "FamTreasure/Rewards/Prop0/Number"));
        Assert.False(View(main, "FamTreasure/Rewards/Prop1").activeSelf);
    }
}
