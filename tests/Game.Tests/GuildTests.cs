/*
 * Exercises the guild window against pushed server answers: the guild list and applying, creation,
 * the info page and its buildings, members and roles, donation, the shop and skills, the house,
 * and leaving. GuildInfo is shared singleton state: Push updates it, and the asserts read it next
 * to the labels. Joined_ clears it and pushes the Info answer before the window opens, so the
 * window comes up on its Join page. Tests that skip the push open with no guild and land on Find.
 * The order Start, EnterScene, Clear, push, open matters, because the window picks its page from
 * what GuildInfo holds when it opens.
 */
using SingleInstance;
using UnityEngine;
using Xunit;
using static ServerHost;

public class GuildTests
{
    const string Joined = "UIGuild(Clone)/Join/";
    /// <summary>
    /// The figures the tests rely on are guild 7, level 2, fund 500000, role 2, devote 40,
    /// devote_count 0, shop level 1, and library and person levels 0.
    /// </summary>
    const string Info = "{'info':{'id':7,'name':'Alpha','level':2,'leader_id':9,'leader_name':'Bob','fund':500000,'wuzi':30,'announcement':'hello','role':2,'devote':40,'total_devote':90,'devote_count':0,'shop_lv':1,'collec_lv':0,'person_lv':0}}";

    /// <summary>
    /// The single GuildInfo instance is read by every assert on guild state.
    /// </summary>
    static GuildInfo Guild { get { return SingleInstance<GuildInfo>.instance; } }

    static UIGuild OpenGuild()
    {
        UIGuild ui = UI.OpenUI<UIGuild>(PanelShowStyle.CenterScaleBigNomal);
        Until(() => View(ui, "UIGuild(Clone)") != null);
        Frames(2);
        return ui;
    }

    static void Click(UIGuild ui, string path)
    {
        UICamera.Notify(View(ui, path), "OnClick", null);
        Frames(1);
    }

    /// <summary>
    /// The Join page check fails fast if the Info push did not mark the player as being in a guild.
    /// </summary>
    static UIGuild Joined_()
    {
        Start();
        EnterScene();
        // Clear drops any guild left by an earlier test before the answer is pushed.
        Guild.Clear();
        Push("gs2c_get_league_info", Info);
        UIGuild ui = OpenGuild();
        Assert.True(View(ui, "UIGuild(Clone)/Join").activeSelf);
        return ui;
    }

    [Fact]
    public void ListFindAndApply()
    {
        Start();
        Guild.Clear();
        UIGuild ui = OpenGuild();
        // With no guild the window asks for guild list page 1. The member list, by contrast,
        // starts at page 0.
        Assert.Contains("\"page\":1", Request("c2gs_get_league_list"));
        Push("gs2c_get_league_list", "{'league_list':[{'id':7,'name':'Alpha','level':2,'leader':'Bob','camp':1,'limit':10,'count':3,'max_count':20}]}");
        Assert.Equal("Alpha", Text(ui, "UIGuild(Clone)/Find/List/Node/Name"));
        // The count label is count/max_count from the list entry: 3/20.
        Assert.Equal("3/20", Text(ui, "UIGuild(Clone)/Find/List/Node/Number"));
        // The list answer also fills the name lookup by guild id.
        Assert.Equal("Alpha", Guild.GetLeagueName(7));

        // Selecting the row first is what gives JoinButton a guild id (7) to apply to.
        Click(ui, "UIGuild(Clone)/Find/List/Node");
        Click(ui, "UIGuild(Clone)/Find/JoinButton");
        Assert.Contains("\"league_id\":7", Request("c2gs_apply_league"));
        Push("gs2c_apply_league", "{'league_id':7}");
        // The applied guild shows as asked for (limit -1).
        Assert.Equal(-1, SingleInstance<GuildFindInfoManager>.instance.m_findInfo[7].m_limit);
    }

    [Fact]
    public void CreateWithATypedName()
    {
        Start();
        EnterScene();
        Guild.Clear();
        UIGuild ui = OpenGuild();
        // This opens the create panel, whose Name input is filled before its own CreateButton is
        // clicked.
        Click(ui, "UIGuild(Clone)/Find/CreateButton");
        View(ui, "UIGuild(Clone)/Find/Create/Name").GetComponent<UIInput>().value = "Dragons";
        // Without the material in the bag the code sends the player to the shop instead.
        Click(ui, "UIGuild(Clone)/Find/Create/CreateButton");
        Assert.NotNull(Request("c2gs_get_shop_items"));
        Assert.False(Sent("c2gs_create_league"));

        // With this item in the bag and money pushed, the same click now sends the create request
        // instead of the shop request.
        Push("gs2c_bag_add_item", "{'type':1,'add_item':{'id':5001,'item_id':40000004,'count':1}}");
        Push("gs2c_money_changed", "{'money_type':2,'money_value':500}");
        Click(ui, "UIGuild(Clone)/Find/Create/CreateButton");
        Assert.Contains("\"name\":\"Dragons\"", Request("c2gs_create_league"));
        // The create answer reuses Info, so the window switches to Join and GuildInfo takes the
        // name Alpha.
        Push("gs2c_create_league", Info);
        Assert.True(View(ui, "UIGuild(Clone)/Join").activeSelf);
        Assert.False(View(ui, "UIGuild(Clone)/Find").activeSelf);
        Assert.Equal("Alpha", Guild.m_name);
    }

    [Fact]
    public void InfoShowsTheGuildAndItsBuildings()
    {
        UIGuild ui = Joined_();
        Assert.Equal("hello", Text(ui, Joined + "Info/Announcement"));
        Assert.Equal("2", Text(ui, Joined + "Info/Level"));
        Assert.Equal("500000/200000", Text(ui, Joined + "Info/Money"));
        Assert.Equal("1", Text(ui, Joined + "Info/ShopBtn/Lv"));
        // The shop (level 1) asks for its goods; the bonus buildings (level 0) stay shut.
        Assert.NotNull(Request("c2gs_get_leagueshop_items"));
        Assert.False(Sent("c2gs_league_open_building_skill"));
        // Fund 500000 covers the shop's next level (50000) below the guild level: its glow is on.
        Assert.True(View(ui, Joined + "Info/ShopBtn/ui_qiandao_shengji").activeSelf);
    }

    [Fact]
    public void BuildingUpgradeAsksAndTheAnswerRaisesTheLevel()
    {
        UIGuild ui = Joined_();
        Click(ui, Joined + "Info/ShopBtn");
        // The confirm dialog: cancel on the left, confirm on the right.
        Until(() => UITree.Find("UICommonHint(Clone)/Right") != null);
        // The hint must match this text exactly, including its cost of 50000.
        Assert.Equal("升级需要消耗5万行会资金，是否升级？", UITree.Find("UICommonHint(Clone)/Text").GetComponent<UILabel>().text);
        UICamera.Notify(UITree.Find("UICommonHint(Clone)/Right"), "OnClick", null);
        // The shop button levels building type 1.
        Assert.Contains("\"buildingtype\":1", Request("c2gs_level_up_leaguebuilding"));
        Push("gs2c_level_up_leaguebuilding", "{'buildingtype':1,'buildinglevel':2,'fund':450000}");
        Assert.Equal(2, Guild.m_shopLv);
        Assert.Equal("2", Text(ui, Joined + "Info/ShopBtn/Lv"));
        // The answer's fund replaces the old one: 500000 - 50000 = 450000.
        Assert.Equal(450000, Guild.m_fund);

        // The person button raises building 2 from level 0 (not built yet) and shows its level; the
        // library button's stays.
        Click(ui, Joined + "Info/PersonBtn");
        Until(() => UITree.Find("UICommonHint(Clone)/Right") != null);
        UICamera.Notify(UITree.Find("UICommonHint(Clone)/Right"), "OnClick", null);
        Assert.Contains("\"buildingtype\":2", Request("c2gs_level_up_leaguebuilding"));
        Push("gs2c_level_up_leaguebuilding", "{'buildingtype':2,'buildinglevel':1,'fund':400000}");
        // Only the person building's label changes; the library's level stays 0.
        Assert.Equal(("1", "0"), (Text(ui, Joined + "Info/PersonBtn/Lv"), Text(ui, Joined + "Info/CollecBtn/Lv")));
    }

    [Fact]
    public void MembersListAndRoles()
    {
        UIGuild ui = Joined_();
        Click(ui, Joined + "MemberButton");
        // The member list is asked for from page 0.
        Assert.Contains("\"page\":0", Request("c2gs_get_league_member"));
        Push("gs2c_get_league_member", "{'member_list':[{'player_id':9,'name':'Bob','level':30,'role':2},{'player_id':11,'name':'Cid','level':20,'role':0}]}");
        GameObject grid = View(ui, Joined + "Member/Grid");
        Assert.Equal(2, grid.transform.childCount);
        Assert.Equal("Cid", grid.transform.GetChild(1).Find("Name").GetComponent<UILabel>().text);
        // Rows follow the pushed order; Bob's role 2 shows the leader post.
        Assert.Equal("首领", grid.transform.GetChild(0).Find("Post").GetComponent<UILabel>().text);

        // Cid is selected first, so Deputy and ChangeLeader both act on role_id 11.
        UICamera.Notify(grid.transform.GetChild(1).gameObject, "OnClick", null);
        Click(ui, Joined + "Member/Deputy");
        Assert.Contains("\"role_id\":11,\"type\":1", Request("c2gs_op_role_league"));
        Click(ui, Joined + "Member/ChangeLeader");
        Assert.Contains("\"new_leader_id\":11", Request("c2gs_change_leader_league"));
        // The answer moves role 2 to Cid and role 0 to Bob, and row 1's label updates in place.
        Push("gs2c_change_leader_league", "{'new_leader_id':11,'new_leader_name':'Cid','old_leader_id':9}");
        Assert.Equal(2, Guild.GetMember(11).m_role);
        Assert.Equal(0, Guild.GetMember(9).m_role);
        Assert.Equal("首领", grid.transform.GetChild(1).Find("Post").GetComponent<UILabel>().text);

        // An expelled member leaves the list; any other post change asks for the list again.
        Push("gs2c_op_role_league", "{'role_id':9,'type':3}");
        Assert.Null(Guild.GetMember(9));
        Push("gs2c_op_role_league", "{'role_id':11,'type':4}");
        Assert.NotNull(Request("c2gs_get_league_member"));
        // A member who leaves is taken off the list, and the leader is told.
        Push("gs2c_op_role_league", "{'role_id':11,'type':2}");
        Assert.Null(Guild.GetMember(11));
        // The hint formats text 70171 with the leaver's name, Cid.
        Assert.Equal(string.Format(Helpers.Language(70171), "Cid"), MainUITests.Label("UICommonHint(Clone)/Text"));
    }

    [Fact]
    public void DonationUpToTheDailyTimes()
    {
        UIGuild ui = Joined_();
        Click(ui, Joined + "Info/DonateBtn");
        // Each of the three kinds the view offers has its table row.
        Assert.Equal((Helpers.Language(970003), "10"), (Text(ui, Joined + "Info/Donation/Node3/Name"), Text(ui, Joined + "Info/Donation/Node3/Cost")));
        Click(ui, Joined + "Info/Donation/Node3/Give");
        Assert.Contains("\"type\":3", Request("c2gs_devote_league"));
        Push("gs2c_devote_league", "{'league_fund':510000,'devote':50,'total_devote':100}");
        // The fund and both devote values come from the answer; m_devote counts donations, going
        // from Info's devote_count 0 to 1.
        Assert.Equal((510000, 50, 100, 1), (Guild.m_fund, Guild.m_roleDevote, Guild.m_roleTotalDevote, Guild.m_devote));
        // A devote of 0 donated nothing: only the fund moves.
        Push("gs2c_devote_league", "{'league_fund':520000,'devote':0,'total_devote':0}");
        // m_roleDevote stays 50 and m_devote stays 1, because the answer's devote of 0 is not
        // applied.
        Assert.Equal((520000, 50, 1), (Guild.m_fund, Guild.m_roleDevote, Guild.m_devote));
    }

    [Fact]
    public void ShopAndBuildingSkills()
    {
        UIGuild ui = Joined_();
        Click(ui, Joined + "Info/ShopOpen");
        Assert.NotNull(Request("c2gs_get_leagueshop_items"));
        // One item: shop id 1, price 5, 3 left, refresh time 60.
        Push("gs2c_get_leagueshop_items", "{'refresh_time':60,'items':[{'shop_id':1,'item_id':80000001,'price':5,'left_num':3}]}");
        Assert.Equal((1, 3, 60), (Guild.m_guildShop[0].m_id, Guild.m_guildShop[0].m_limit, Guild.m_shopTime));
        // The shop page lists each item with the count left and its price.
        const string Item = Joined + "Info/ShopFace/Grid/Item/";
        // The icon sprite is "item_" followed by the item id.
        Assert.Equal(("item_80000001", "3", "5"), (View(ui, Item + "Icon").GetComponent<UISprite>().spriteName, Text(ui, Item + "Num"), Text(ui, Item + "Price")));
        // The buy answer sets the count left (2) and the player's devote (35), and the Num label
        // follows.
        Push("gs2c_leagueshop_buy", "{'shop_id':1,'left_num':2,'left_devote':35}");
        Assert.Equal((2, 35), (Guild.m_guildShop[0].m_limit, Guild.m_roleDevote));
        Assert.Equal("2", Text(ui, Item + "Num"));

        // The skills page lists the building's skills; a raised one shows its new id.
        Push("gs2c_level_up_leaguebuilding", "{'buildingtype':3,'buildinglevel':1,'fund':450000}");
        Click(ui, Joined + "Info/PersonOpen");
        Assert.NotNull(Request("c2gs_league_open_building_skill"));
        Push("gs2c_league_open_building_skill", "{'skill_ids':[1,4]}");
        Push("gs2c_league_lv_building_skill", "{'old_id':4,'new_id':5,'devote':20}");
        // Skill 4 is replaced by 5 in place, so the order 1, 5 is kept.
        Assert.Equal(new[] { 1, 5 }, Guild.m_skillInfos.ConvertAll(s => s.id).ToArray());
        Transform skills = View(ui, Joined + "Info/PersonFace/Grid").transform;
        Assert.True(View(ui, Joined + "Info/PersonFace").activeSelf);
        Assert.Equal(("1", "5"), (skills.GetChild(0).GetComponent<UILabel>().text, skills.GetChild(1).GetComponent<UILabel>().text));
    }

    [Fact]
    public void HouseOpensOnTheAnswerAndDonatesTheChosenEquipment()
    {
        // An empty bag to start with (another test may have left equipment in it).
        InGame.Leave();
        UIGuild ui = Joined_();
        // The finally clears the bag again even when an assert fails, so this equipment does not
        // reach later tests.
        try
        {
            // Two pieces the house takes (in its table) and a potion it does not.
            Push("gs2c_bag_items", "{'type':1,'items':[{'id':11,'item_id':10010101,'count':1,'index':0},{'id':12,'item_id':10010201,'count':1,'index':1},{'id':13,'item_id':20000001,'count':3,'index':2}]}");
            Push("gs2c_get_league_info", "{'info':{'id':7,'name':'Alpha','role':2,'devote':40,'warehouse_num':3,'warehouse_total_num':100,'house_devote_num':55}}");
            Click(ui, Joined + "HouseButton");
            Assert.Equal("{}", Request("c2gs_house_open"));
            // The house view stays hidden until the open answer arrives.
            Assert.False(View(ui, Joined + "House").activeSelf);
            Push("gs2c_house_open", "{}");
            Assert.True(View(ui, Joined + "House/Exchange").activeSelf);

            const string Donate = Joined + "House/Donate/";
            Click(ui, Joined + "House/DonateBtn");
            // My devote 40, guild devote 55, and space warehouse_num/warehouse_total_num, all from
            // the second info push.
            Assert.Equal(("40", "55", "3/100"), (Text(ui, Donate + "MyDevote"), Text(ui, Donate + "GuildDevote"), Text(ui, Donate + "Space")));
            Transform grid = View(ui, Donate + "Bag/Grid").transform;
            // The higher item id first; after them the empty cells.
            Assert.Equal("item_10010201", grid.GetChild(0).Find("Icon").GetComponent<UISprite>().spriteName);
            Assert.Equal("item_10010101", grid.GetChild(1).Find("Icon").GetComponent<UISprite>().spriteName);
            Assert.Equal(string.Empty, grid.GetChild(2).Find("Icon").GetComponent<UISprite>().spriteName);

            // Cell 1 holds item 10010101, whose bag id is 11.
            UICamera.Notify(grid.GetChild(1).gameObject, "OnClick", null);
            Frames(1);
            Assert.Equal("10", Text(ui, Donate + "Chosen/Space"));
            UICamera.Notify(View(ui, Donate + "DonateBtn"), "OnClick", null);
            // The donate request carries the bag id 11, not the item id.
            Assert.Equal("{\"id\":11}", Request("c2gs_house_donate"));
        }
        finally
        {
            InGame.Leave();
        }
    }

    [Fact]
    public void LeavingForgetsTheGuild()
    {
        Joined_();
        // Type 2 with the player's own id means the player left the guild.
        Push("gs2c_op_role_league", "{'role_id':" + Helpers.playerData.m_info.m_ID + ",'type':2}");
        Assert.False(Guild.m_haveGuild);
        Assert.Equal(string.Empty, Guild.m_name);
        Assert.Equal(0, Guild.m_role);
    }

    [Fact]
    public void TheLibraryFaceListsItsLevelsAndFund()
    {
        Start();
        EnterScene();
        Guild.Clear();
        // Replace needs the exact text "'collec_lv':0" in Info. If Info changes, the call does
        // nothing and the library stays at level 0.
        Push("gs2c_get_league_info", Info.Replace("'collec_lv':0", "'collec_lv':1,'cjg_ids':[1]"));
        UIGuild ui = OpenGuild();
        Click(ui, Joined + "Info/CollecOpen");
        Assert.True(View(ui, Joined + "Info/CollecFace").activeSelf);
        Assert.Equal("500000", Text(ui, Joined + "Info/CollecFace/Wuzi"));
        Assert.Equal("1/1", Text(ui, Joined + "Info/CollecFace/List/Node/Level"));
        Assert.Equal("100", Text(ui, Joined + "Info/CollecFace/List/Node/UpNeed"));
        Click(ui, Joined + "Info/CollecFace/Back");
        // Back hides the library face again.
        Assert.False(View(ui, Joined + "Info/CollecFace").activeSelf);
    }
}
