/*
 * Tests the forge panel's pages (strengthen, refine, gem holes, compound and star-up) against a
 * scripted server. Each test starts with OpenForge, which builds a fixed player in the shared
 * player data and opens the panel on one page. Tests click views, compare the exact request JSON,
 * push answers, and read labels and the weapon's fields. Weapon reads slot 5 back from the
 * equipment, so asserts see answers applied to that piece. Click and Confirm send OnClick through
 * UICamera and then let frames pass.
 */
using System.Linq;
using ProtoNetWorkMessage;
using UnityEngine;
using Xunit;
using static ServerHost;

public class ForgeTests
{
    const string Forge = "UIForge(Clone)/";
    /// <summary>
    /// Instance id of the weapon; requests carry it as equip_id 900.
    /// </summary>
    const long WeaponId = 900;

    /// <summary>
    /// OpenForge replaces the bag and equipment on this object but only sets level and coins, so
    /// other fields carry over from Start.
    /// </summary>
    static PlayerData Player { get { return Helpers.playerData; } }

    /// <summary>
    /// A level-30 player wearing a weapon (slot 5) with one random attribute, with 10000 bind coins
    /// and the given bag items (item id, count).
    /// </summary>
    static UIForge OpenForge(int tab, params int[] bag)
    {
        Start();
        Player.m_info.m_level = 30;
        Player.m_bindCoin = 10000;
        Player.m_items = new ItemManager();
        Player.m_items.CurGridNum = 50;
        // bag is read in pairs: bag[i] is the item id and bag[i+1] its count. Pair k gets instance
        // id 100+2k and grid index k, so (40000001, 5) gives item 100 at index 0 holding five. An
        // odd-length bag throws IndexOutOfRangeException on its last pair.
        for (int i = 0; i < bag.Length; i += 2)
            Player.m_items.AddItem(new Item(new item_info { id = 100 + i, item_id = bag[i], count = bag[i + 1], index = i / 2 }));
        item_info weapon = new item_info { id = WeaponId, item_id = 10010501, count = 1, index = 5 };
        // The weapon has two rand lines, attribute 2 at 30 and attribute 3 at 40. Locking Old1,
        // the second line, sends fix_props [3].
        weapon.rand.Add(new properity { id = 2, value = 30 });
        weapon.rand.Add(new properity { id = 3, value = 40 });
        Player.m_equips = new EquipMents();
        Player.m_equips.m_equips[5] = new EquipMent(weapon);
        UIForge ui = UI.OpenUI<UIForge>(PanelShowStyle.CenterScaleBigNomal);
        ui.ShowThisPanel(tab);
        // Waits until Tabs exists, then three more frames, so the page's children are built before
        // tests look them up.
        Until(() => View(ui, Forge + "Tabs") != null);
        Frames(3);
        return ui;
    }

    static EquipMent Weapon { get { return Player.m_equips.m_equips[5]; } }

    static void Click(Component ui, string path)
    {
        // UICamera.Notify sends OnClick straight to the found object with no hit testing. The two
        // frames after it let handlers that update later finish.
        UICamera.Notify(View(ui, path), "OnClick", null);
        Frames(2);
    }

    static void Confirm()
    {
        // Polls for the common hint and a CommonHint under it (the true argument also searches
        // inactive children). Then it clicks the child named Right, after which the confirmed
        // request goes out.
        Until(() => UI.GetUI<UICommonHint>() != null && UI.GetUI<UICommonHint>().GetComponentInChildren<CommonHint>(true) != null);
        CommonHint hint = UI.GetUI<UICommonHint>().GetComponentInChildren<CommonHint>(true);
        UICamera.Notify(hint.transform.Find("Right").gameObject, "OnClick", null);
        Frames(2);
    }

    [Fact]
    public void StrengthenSendsTheChosenPieceAndShowsTheNewLevel()
    {
        UIForge ui = OpenForge(1, 40000001, 5);
        Assert.True(View(ui, Forge + "Intensify").activeSelf);
        // Slot 5 level 1 costs 500 coins and one stone (row 151).
        Assert.Equal("[fff9db]500[-]", Text(ui, Forge + "Intensify/Right/Money/Cost"));
        Assert.Equal("+0", Text(ui, Forge + "Intensify/Right/StrongLv"));

        Click(ui, Forge + "Intensify/Right/IncreaseBtn");
        // The strengthen request carries only the equip id of the single equipped piece.
        Assert.Equal("{\"equip_id\":900}", Request("c2gs_equip_streng"));
        // A result of 1 lifts the level from +0 to +1 and the cost to 1000. In the failure test,
        // result 0 keeps the level and counts a failure instead.
        Push("gs2c_equip_streng", "{'result':1,'base_strong':[]}");
        Assert.Equal(1, Weapon.m_curStrongLv);
        Assert.Equal("+1", Text(ui, Forge + "Intensify/Right/StrongLv"));
        Assert.Equal("[fff9db]1000[-]", Text(ui, Forge + "Intensify/Right/Money/Cost"));

        // Past +3 each level has its own cost: at +4 the next level asks 2500 coins (row 155).
        for (int lv = 2; lv <= 4; lv++)
        {
            Click(ui, Forge + "Intensify/Right/IncreaseBtn");
            Assert.NotNull(Request("c2gs_equip_streng"));
            Push("gs2c_equip_streng", "{'result':" + lv + ",'base_strong':[]}");
        }
        Assert.Equal("+4", Text(ui, Forge + "Intensify/Right/StrongLv"));
        Assert.Equal("[fff9db]2500[-]", Text(ui, Forge + "Intensify/Right/Money/Cost"));
    }

    [Fact]
    public void StrengthenWithoutItsStoneOffersWhereToGetIt()
    {
        UIForge ui = OpenForge(1);
        Click(ui, Forge + "Intensify/Right/IncreaseBtn");
        // With no stone in the bag the click stops before sending anything, and a hint opens
        // instead.
        Assert.False(Sent("c2gs_equip_streng"));
        Assert.NotNull(UI.GetUI<UICommonHint>());
    }

    [Fact]
    public void AFailedStrengthenKeepsTheLevelAndCountsTheFailure()
    {
        UIForge ui = OpenForge(1, 40000001, 5);
        Click(ui, Forge + "Intensify/Right/IncreaseBtn");
        Assert.NotNull(Request("c2gs_equip_streng"));
        Push("gs2c_equip_streng", "{'result':0,'base_strong':[]}");
        Assert.Equal(0, Weapon.m_curStrongLv);
        // failNum counts failed attempts on the piece; one failure raises the shown chance by that
        // row's bonus.
        Assert.Equal(1, Weapon.failNum);
        // The next attempt's chance adds the failure's bonus (row 151: 90% + 1%).
        Assert.EndsWith("91%", Text(ui, Forge + "Intensify/Right/SuccRate"));
    }

    [Fact]
    public void RefineSendsTheLockedLinesAndShowsTheNewRoll()
    {
        UIForge ui = OpenForge(2);
        Assert.True(View(ui, Forge + "Baptize/Left/Old1").activeSelf);
        Click(ui, Forge + "Baptize/Left/Old1/Lock");
        Click(ui, Forge + "Baptize/Left/RefineBtn");
        // fix_props holds the locked line's attribute id (3), and the piece is named by equip id
        // 900.
        Assert.Equal("{\"index\":2,\"equip_id\":900,\"type\":1,\"fix_props\":[3]}", Request("c2gs_equip_xilian"));

        // New0 shows the first rolled prop's value, 55. KeepBtn then asks for that roll with the
        // same index and equip id.
        Push("gs2c_equip_xilian", "{'is_xilian':1,'props':[{'id':2,'value':55},{'id':3,'value':40}],'bind':0}");
        Assert.True(View(ui, Forge + "Baptize/Left/New0").activeSelf);
        Assert.Equal("55", Text(ui, Forge + "Baptize/Left/New0/Value"));
        Click(ui, Forge + "Baptize/Left/KeepBtn");
        Assert.Equal("{\"index\":2,\"equip_id\":900}", Request("c2gs_equip_replace_prop"));
    }

    [Fact]
    public void GemHoleOpensAndTakesAGemWithTheServersAnswers()
    {
        UIForge ui = OpenForge(3, 30000101, 1);
        Assert.True(View(ui, Forge + "Inlay/Right/Punch").activeSelf);
        Click(ui, Forge + "Inlay/Right/Punch/PunchBtn");
        // Punching sends hole 1 at pos 2. The hole appears only when the inlay answer lists it,
        // and stone_data_id 0 leaves it empty with NoGem shown.
        Assert.Equal("{\"equip_id\":900,\"pos\":2,\"hole_id\":1}", Request("c2gs_stone_hole"));
        // An attack hole (kind 2) takes the attack gem and says what it gives.
        Push("gs2c_stone_inlay", "{'result':0,'stone_id':0,'equip_id':900,'stones':[{'hole_id':1,'type':2,'stone_data_id':0,'bind':0,'exp':0}]}");
        // The answer's stones list has one entry, so the piece holds exactly one hole.
        Assert.Single(Weapon.GetStone_Item_Info);
        string hole = Forge + "Inlay/Right/Holes/Hole_1/";
        Assert.True(View(ui, hole + "NoGem/AddInlay").activeSelf);
        Assert.False(View(ui, hole + "NoGem/Lock").activeSelf);
        Assert.Equal("物理攻击", Text(ui, hole + "NoGem/Desc"));
        Assert.False(View(ui, hole + "GemIcon/GemName").activeInHierarchy);
        Assert.True(View(ui, Forge + "Inlay/Right/Set").activeSelf);
        // Gems/0 is the first gem offered for this hole: the bag's single item 30000101.
        Click(ui, Forge + "Inlay/Right/Set/Gems/0");
        Assert.Equal("1级攻击宝石", Text(ui, Forge + "Inlay/Right/Set/GemName"));
        Assert.Equal("物理攻击+5-10", Text(ui, Forge + "Inlay/Right/Set/GemDesc"));

        Click(ui, Forge + "Inlay/Right/Set/InlayBtn");
        // number 1 is the whole count of that gem in the bag.
        Assert.Equal("{\"op_type\":1,\"equip_id\":900,\"hole_id\":1,\"stone_data\":[{\"bind\":0,\"number\":1,\"stone_id\":30000101}]}", Request("c2gs_stone_inlay"));
        Push("gs2c_stone_inlay", "{'result':0,'stone_id':30000101,'equip_id':900,'stones':[{'hole_id':1,'type':2,'stone_data_id':30000101,'bind':0,'exp':0}]}");
        // The hole holding the gem shows the gem, not the lock or the unopened hole's text.
        Assert.False(View(ui, hole + "NoGem/Lock").activeInHierarchy);
        Assert.False(View(ui, hole + "NoGem/Desc").activeInHierarchy);
        Assert.True(View(ui, hole + "GemIcon").activeSelf);
        Assert.Equal("1级攻击宝石", Text(ui, hole + "GemIcon/GemName"));
        Assert.Equal("物理攻击+5-10", Text(ui, hole + "GemIcon/GemAtt"));
    }

    [Fact]
    public void AutoGemUpgradeEndsWhenARoundCannotBePaidOrNoGemIsLeft()
    {
        // Three gems are in the bag, and the push below already sets a gem in hole 1.
        UIForge ui = OpenForge(3, 30000101, 3);
        Push("gs2c_stone_inlay", "{'result':0,'stone_id':30000101,'equip_id':900,'stones':[{'hole_id':1,'type':2,'stone_data_id':30000101,'bind':0,'exp':0}]}");
        string up = Forge + "Inlay/Right/Up/";
        Click(ui, up + "Toggle");
        // Three gems cost 300 coins: with 10 the first round is refused and auto mode is off again.
        Player.m_bindCoin = 10;
        Click(ui, up + "Gems/0");
        Click(ui, up + "AutoBtn");
        // After the refused round, AutoBtn is still shown and StopAutoBtn hidden. The hint raised
        // by the refusal is closed before the paid try.
        Assert.True(View(ui, up + "AutoBtn").activeSelf);
        Assert.False(View(ui, up + "StopAutoBtn").activeSelf);
        UI.CloseUI<UICommonHint>();
        // Paid, the round goes out; its answer comes after the last gems are used, and auto mode ends.
        Player.m_bindCoin = 10000;
        Click(ui, up + "Gems/0");
        Click(ui, up + "AutoBtn");
        // number 3 puts all three bag gems into one round.
        Assert.Equal("{\"op_type\":1,\"equip_id\":900,\"hole_id\":1,\"stone_data\":[{\"bind\":0,\"number\":3,\"stone_id\":30000101}]}", Request("c2gs_stone_inlay"));
        Assert.True(View(ui, up + "StopAutoBtn").activeSelf);
        // The emptied bag arrives before the inlay answer, so when the answer closes the round no
        // gem is left for another. Auto mode then stops and sends nothing more.
        Push("gs2c_bag_items", "{'type':1,'items':[]}");
        Push("gs2c_stone_inlay", "{'result':0,'stone_id':30000101,'equip_id':900,'stones':[{'hole_id':1,'type':2,'stone_data_id':30000101,'bind':0,'exp':3}]}");
        Assert.True(View(ui, up + "AutoBtn").activeSelf);
        Assert.False(View(ui, up + "StopAutoBtn").activeSelf);
        Assert.False(Sent("c2gs_stone_inlay"));
    }

    [Fact]
    public void CompoundSendsTheRecipeAndHowMany()
    {
        // Page 4, as the smith's 合成 opens it, is the compound page.
        UIForge ui = OpenForge(4, 30000101, 7);
        Assert.True(View(ui, Forge + "Compount").activeSelf);
        // The grid's first child is the recipe that the seven stones can make.
        Transform first = View(ui, Forge + "Compount/Right/Grid").transform.GetChild(0);
        // The recipe the bag can make says so; the grid's cells past the two recipes are closed and say nothing.
        Assert.True(first.Find("Can").gameObject.activeSelf);
        Assert.False(first.parent.GetChild(2).Find("Can").gameObject.activeSelf);
        UICamera.Notify(first.gameObject, "OnClick", null);
        Frames(2);
        // Seven of the three-stone material make two.
        Assert.Equal("2", View(ui, Forge + "Compount/Left/Detail/Count").GetComponent<UIInput>().value);
        Click(ui, Forge + "Compount/Left/Detail/SureBtn");
        Confirm();
        Assert.Equal("{\"object_item_data_id\":30000102,\"count\":2,\"bind_type\":1}", Request("c2gs_combine"));
        // The confirm hint is closed so the wait below sees the hint opened by the combine answer,
        // not the one already open.
        UI.CloseUI<UICommonHint>();
        Push("gs2c_combine", "{'count':2}");
        Until(() => UI.GetUI<UICommonHint>() != null && UI.GetUI<UICommonHint>().IsShow);
        Assert.True(UI.GetUI<UICommonHint>().IsShow);
    }

    [Fact]
    public void StarUpSendsThePieceAndTheAnswerRaisesItsStar()
    {
        // Bag pairs: two of 40000019 and one of 10010201, which the sync push then puts on.
        UIForge ui = OpenForge(7, 40000019, 2, 10010201, 1);
        Assert.True(View(ui, Forge + "StartUp").activeSelf);
        // A belt put on joins the weapon in the list: every piece has its star rows.
        Push("gs2c_sync_equip_event", "{'player_id':" + Player.m_info.m_ID + ",'part':2,'equip_data_id':10010201,'is_equip':1,'index':1}");
        Transform grid = View(ui, Forge + "StartUp/Right/Grid").transform;
        // Only active rows are counted and their icon names sorted, so row order and hidden rows
        // do not matter.
        Assert.Equal(new[] { "item_10010201", "item_10010501" }, Enumerable.Range(0, grid.childCount).Select(grid.GetChild)
            .Where(n => n.gameObject.activeSelf).Select(n => n.Find("Icon").GetComponent<UISprite>().spriteName).OrderBy(x => x));

        Click(ui, Forge + "StartUp/Left/UpStartBtn");
        Assert.Equal("{\"equip_id\":900,\"pos\":2,\"bind\":0}", Request("c2gs_equip_star"));
        // After rise_star 100105011 the piece is at star 1; after 100105012 it is at the top star.
        Push("gs2c_equip_star", "{'equip_id':900,'rise_star':100105011,'bind':0}");
        Assert.Equal(1, Weapon.EquipStart);
        Assert.Equal("1阶1星", Text(ui, Forge + "StartUp/Left/Order"));
        // At the top star the button gives way to the full-star text.
        Click(ui, Forge + "StartUp/Left/UpStartBtn");
        Assert.NotNull(Request("c2gs_equip_star"));
        Push("gs2c_equip_star", "{'equip_id':900,'rise_star':100105012,'bind':0}");
        Assert.False(View(ui, Forge + "StartUp/Left/UpStartBtn").activeSelf);
        Assert.True(View(ui, Forge + "StartUp/Left/MaxTip").activeSelf);
        Assert.Equal("已满星", Text(ui, Forge + "StartUp/Left/MaxTip"));
    }
}
