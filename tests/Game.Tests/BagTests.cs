/*
 * Tests the bag, warehouse, equipment tips and item rules by sending server messages as JSON and
 * then reading the UI tree and what the client sent back through Request. InGame resets the game
 * singletons, pushes the player property, builds a MainCharacter and runs frames before the test
 * reads the UI. InGame.Push waits until a predicate shows the message was applied. A bare
 * two-argument Push only sends, and the later Find inside Sprite or Label waits for the UI path to
 * appear. The last three tests build ItemManager, Item and EquipMents directly and use no server.
 */
using System.Collections.Generic;
using ProtoNetWorkMessage;
using SingleInstance;
using UnityEngine;
using Xunit;
using static ServerHost;

/// <summary>
/// The player in the game as the bag, character and fashion tests need it: the server's player
/// property (a level 10 warrior, 50 bag and 20 warehouse slots, coin and gold) and the main
/// character the scene makes of it.
/// </summary>
static class InGame
{
    /// <summary>
    /// Kept without braces so Enter can append extra properties and then wrap the result. For
    /// example, more = ",'x':1" gives "{...,'gold':100,'x':1}", so more must begin with a comma.
    /// </summary>
    public const string Player = "'player_id':101,'name':'bagman','level':10,'career':1,'hp':1000,'mp':500,'hp_total':1000,'mp_total':500,'grid_num':50,'warehouse_num':20,'bind_coin':5000,'gold':100";

    /// <summary>
    /// The order matters: Start comes first, then the singletons are destroyed so a repeated Enter
    /// in one test begins with fresh player data, and only then is the property pushed.
    /// </summary>
    public static void Enter(string more = "")
    {
        Start();
        SingleInstance<GameGlobalData>.instance.Destroy();
        SingleInstance<Helpers>.instance.Destroy();
        SingleInstance<FashionData>.instance.Destroy();
        SingleInstance<FashionMaterialData>.instance.Destroy();
        // Waits until the pushed name "bagman" shows in Helpers.playerData, so the character below
        // is built from this message's info.
        Push("gs2c_player_property", "{" + Player + more + "}", () => Helpers.playerData.m_info.m_name == "bagman");
        GameObject go = new GameObject("MainCharacter");
        // The controller added to the same object becomes MainCharacter's m_control before Init is
        // called through it with the player info at the origin.
        go.AddComponent<MainCharacter>().m_control = go.AddComponent<MainCharacterController>();
        go.GetComponent<MainCharacter>().m_control.Init(Helpers.playerData.m_info, Vector3.zero);
        Frames(2);
    }

    /// <summary>
    /// Drops the player's data and the helpers' state the tests made.
    /// </summary>
    public static void Leave()
    {
        // Unlike Enter, this leaves FashionData and FashionMaterialData in place. Enter destroys
        // those itself before the next test uses them.
        SingleInstance<GameGlobalData>.instance.Destroy();
        SingleInstance<Helpers>.instance.Destroy();
    }

    /// <summary>
    /// The server sends the message; frames run until the game has taken it in.
    /// </summary>
    public static void Push(string name, string json, System.Func<bool> arrived)
    {
        // Qualified because inside InGame an unqualified Push names this three-argument method.
        ServerHost.Push(name, json);
        Until(arrived);
        // The predicate is checked again after Until, so a message that never took effect fails
        // here with its name.
        Assert.True(arrived(), name + " not taken in");
    }

    public static T Open<T>() where T : MonoBehaviour, IUIPanel
    {
        // Waits until the panel's transform has children, then runs three more frames before the
        // caller reads it.
        T ui = UI.OpenUI<T>(PanelShowStyle.CenterScaleBigNomal);
        Until(() => ui.transform.childCount > 0);
        Frames(3);
        return ui;
    }

    public static void Click(string path)
    {
        // Find waits for the object first. OnClick then goes straight to it with a null argument,
        // and three frames let the handler's effects appear.
        UICamera.Notify(Find(path), "OnClick", null);
        Frames(3);
    }

    /// <summary>
    /// The active object at the path, once a panel opened for it has loaded its view.
    /// </summary>
    public static GameObject Find(string path)
    {
        // The path is looked up repeatedly inside Until and once more for the returned value. The
        // Assert fails with the path if it never appeared.
        Until(() => UITree.Find(path) != null);
        GameObject go = UITree.Find(path);
        Assert.True(go != null, "no active " + path);
        return go;
    }

    public static string Label(string path)
    {
        // Throws a NullReferenceException if the object has no UILabel. Sprite below behaves the
        // same for UISprite.
        return Find(path).GetComponent<UILabel>().text;
    }

    public static string Sprite(string path)
    {
        return Find(path).GetComponent<UISprite>().spriteName;
    }
}

public class BagTests : System.IDisposable
{
    // No player data is left behind: a later test's level-up would weigh this bag's equipment.
    public void Dispose()
    {
        InGame.Leave();
    }

    /// <summary>
    /// PackageItem_n under this prefix is the nth slot of the page shown. On page 1 that is bag
    /// index n, so PackageItem_4 shows the item added at index 4.
    /// </summary>
    const string Bag = "EquipPanel/Grid/Box_1/";
    // A potion (5), a warrior's weapon with rolled attributes at star 2 of quality 0, a box that
    // opens box 1, and a plain item.
    const string Items = "{'type':1,'items':[{'id':1,'item_id':20000001,'count':5,'index':0},"
        + "{'id':2,'item_id':10010501,'count':1,'index':1,'base':[{'id':6,'value':12},{'id':7,'value':20}],'rand':[{'id':14,'value':3}],'rise_star':1001050102},"
        + "{'id':3,'item_id':50000002,'count':2,'index':2},{'id':4,'item_id':20000203,'count':1,'index':3}]}";

    /// <summary>
    /// Read anew on each use, so after Enter destroys the singletons it gives the new player's
    /// ItemManager.
    /// </summary>
    static ItemManager Bag_ { get { return Helpers.playerData.m_items; } }

    static void BagWithItems()
    {
        // The four Items arrive before the panel opens, and the ItemCount == 4 wait keeps the
        // panel from opening on an empty bag.
        InGame.Enter();
        InGame.Push("gs2c_bag_items", Items, () => Bag_.ItemCount == 4);
        InGame.Open<UIMainCharacter>();
    }

    [Fact]
    public void BagListFillsTheBagAndChangesUpdateIt()
    {
        BagWithItems();
        Assert.Equal("item_20000001", InGame.Sprite(Bag + "PackageItem_0/Icon"));
        Assert.Equal("5", InGame.Label(Bag + "PackageItem_0/Num"));
        Assert.Equal("item_10010501", InGame.Sprite(Bag + "PackageItem_1/Icon"));

        // The change names slot 0 and waits for its count to become 8. The label check then shows
        // the UI followed the change.
        InGame.Push("gs2c_item_change", "{'temp':1,'index':0,'changes':[{'value':8}]}", () => Bag_.GetItem(0).number == 8);
        Assert.Equal("8", InGame.Label(Bag + "PackageItem_0/Num"));
        InGame.Push("gs2c_bag_add_item", "{'type':1,'add_item':{'id':5,'item_id':30000101,'count':3,'index':4}}", () => Bag_.ContainsBoxHaveItem(4));
        Assert.Equal("item_30000101", InGame.Sprite(Bag + "PackageItem_4/Icon"));
        // After deletion the slot's sprite name is empty and no bag item with id 20000001 remains.
        InGame.Push("gs2c_bag_delete_items", "{'type':1,'indexs':[0]}", () => !Bag_.ContainsBoxHaveItem(0));
        Assert.Equal(string.Empty, InGame.Sprite(Bag + "PackageItem_0/Icon"));
        Assert.Null(Helpers.playerData.m_items.GetPackageItemByConID(20000001));
    }

    [Fact]
    public void TipsSellUseAndOpenABox()
    {
        BagWithItems();
        InGame.Click(Bag + "PackageItem_0/Icon");
        Assert.Equal("药品", InGame.Label("OtherGoodsTips/Type"));
        InGame.Click("OtherGoodsTips/BtnGrid/SellBtn");
        // Selling asks for confirmation. Right confirms, and the request sells the whole stack of
        // 5 at index 0.
        InGame.Click("UICommonHint(Clone)/Right");
        Assert.Equal("{\"sell_infos\":[{\"index\":0,\"num\":5}]}", Request("c2gs_bag_sell_items"));

        InGame.Click(Bag + "PackageItem_3/Icon");
        InGame.Click("OtherGoodsTips/BtnGrid/UseBtn");
        // Checked with Contains, so any other fields of the use request do not affect the test.
        Assert.Contains("\"index\":3", Request("c2gs_use_item"));

        InGame.Click(Bag + "PackageItem_2/Icon");
        InGame.Click("OtherGoodsTips/BtnGrid/UseBtn");
        Assert.Equal("{\"box_data_id\":1}", Request("c2gs_get_box_items"));
        // The bare Push sends the box contents without waiting. The Find in Sprite then waits for
        // the reward panel to show them.
        Push("gs2c_get_box_items", "{'box_data_id':1,'open_items':[{'item_data_id':40000001,'num':2}]}");
        Assert.Equal("item_40000001", InGame.Sprite("UIOpenRewordPanel(Clone)/Grid/Item/Icon"));
        Assert.Equal("2", InGame.Label("UIOpenRewordPanel(Clone)/Grid/Item/Num"));
    }

    [Fact]
    public void EquipFromTheTipsAndTheServersSyncWearsIt()
    {
        BagWithItems();
        InGame.Click(Bag + "PackageItem_1/Icon");
        // The base values 12 and 20 from Items show as one range, wrapped in NGUI colour tags.
        Assert.Equal("[DEC991]物理攻击:[-]", InGame.Label("EquipGoodsTips/ScrollView/Grid/Base1"));
        Assert.Equal("[DEC991]12-20[-]", InGame.Label("EquipGoodsTips/ScrollView/Grid/Base1/value"));
        InGame.Click("EquipGoodsTips/BtnGrid/UseBtn");
        // Part 5 here is the same part the sync message below wears as the weapon.
        Assert.Equal("{\"index\":1,\"part\":5}", Request("c2gs_equip_item"));

        InGame.Push("gs2c_sync_equip_event", "{'player_id':101,'part':5,'equip_data_id':10010501,'is_equip':1,'index':1}",
            () => Helpers.playerData.m_equips.GetEquipMentItem(CommonEnum.EquipPart.Weapon) != null);
        Item weapon = Helpers.playerData.m_equips.GetEquipMentItem(CommonEnum.EquipPart.Weapon);
        Assert.Equal(10010501, weapon.ItemID);
        Assert.Null(Helpers.playerData.m_items.GetPackageItemByConID(10010501));
        // Once the sync arrives, the weapon is worn, gone from the bag and shown in the Weapon
        // slot.
        Assert.Equal("item_10010501", InGame.Sprite("Equips/Weapon/good"));
    }

    [Fact]
    public void ABetterPieceAndALevelUpOfferThePieceInThePopUp()
    {
        const string Weapon = "{'type':1,'items':[{'id':1,'item_id':10010501,'count':1,'index':0}]}";
        // The first half wears the bag's weapon, so the added piece is measured against it.
        InGame.Enter();
        InGame.Push("gs2c_bag_items", Weapon, () => Bag_.ItemCount == 1);
        InGame.Push("gs2c_sync_equip_event", "{'player_id':101,'part':5,'equip_data_id':10010501,'is_equip':1,'index':0}",
            () => Helpers.playerData.m_equips.GetEquipMentItem(CommonEnum.EquipPart.Weapon) != null);
        // The pop-up opens with the piece: what it adds to the worn one's 100.
        Push("gs2c_bag_add_item", "{'type':1,'add_item':{'id':2,'item_id':10010501,'count':1,'index':1,'base':[{'id':6,'value':60},{'id':7,'value':90}]}}");
        // No predicate fits a pop-up, so the plain Push above relies on Sprite's Find waiting for
        // UIEquipmentTips(Clone).
        Assert.Equal("item_10010501", InGame.Sprite("UIEquipmentTips(Clone)/Tip/Icon"));
        Assert.Equal("50", InGame.Label("UIEquipmentTips(Clone)/Tip/Power"));

        // Nothing worn, a level up offers the bag's piece.
        InGame.Enter();
        InGame.Push("gs2c_bag_items", Weapon, () => Bag_.ItemCount == 1);
        // Raises the player from Enter's level 10. The pop-up then shows the unrolled weapon's
        // full power, 100, the same as the table preview in AnItemsRollStarsAndPower.
        Push("gs2c_player_single_property", "{'type':1,'value':11}");
        Assert.Equal("100", InGame.Label("UIEquipmentTips(Clone)/Tip/Power"));
    }

    [Fact]
    public void WarehouseBothWaysSortAndOpeningASlot()
    {
        BagWithItems();
        InGame.Click("EquipPanel/Top/WHouseBtn");
        // The 20 open slots show no lock.
        Assert.Equal(string.Empty, InGame.Sprite("WHouse/Grid/Box_1/PackageItem_19/Icon"));
        InGame.Click(Bag + "PackageItem_3/Icon");
        // With the warehouse open, one click on a bag item sends it to the warehouse without a
        // tips panel.
        Assert.Equal("{\"index\":3}", Request("c2gs_bag_to_warehouse"));
        // Type 2 puts the added item in the warehouse list, not the bag, as the WarehouseItems
        // wait shows.
        InGame.Push("gs2c_bag_add_item", "{'type':2,'add_item':{'id':4,'item_id':20000203,'count':1,'index':0}}", () => Bag_.WarehouseItems.Count == 1);
        InGame.Click("WHouse/Grid/Box_1/PackageItem_0/Icon");
        Assert.Equal("{\"index\":0}", Request("c2gs_warehouse_to_bag"));

        InGame.Click("EquipPanel/Top/SortBtn");
        Assert.Equal("{\"type\":1}", Request("c2gs_bag_sort"));
        // The sort button waits its count down before it sends again.
        Assert.False(UITree.Find("EquipPanel/Top/SortBtn").GetComponent<UIButton>().isEnabled);

        // Page 3 holds slots 40 to 59; the bag's 50 slots leave 50 on locked.
        InGame.Click("EquipPanel/Tables/Table_3");
        // After Table_3, slot 10 of the page is bag index 50, the first past grid_num 50. Clicking
        // it offers to open a slot, which Right confirms with an empty request.
        InGame.Click(Bag + "PackageItem_10");
        InGame.Click("UICommonHint(Clone)/Right");
        Assert.Equal("{}", Request("c2gs_open_bag"));
    }

    [Fact]
    public void TheBagDropsWhatAFullBagCannotTake()
    {
        // A fresh ItemManager rather than the player's, so this test needs no Enter.
        ItemManager bag = new ItemManager();
        for (int i = 0; i < Helpers.MAX_PACKAGE; i++)
            bag.AddItem(new Item(20000001) { PackagePos = i });
        // Slot 0 is already taken, so this item is dropped: slot 0 keeps 20000001 and its count
        // stays MAX_PACKAGE.
        bag.AddItem(new Item(20000002) { PackagePos = 0 });
        Assert.Equal(20000001, bag.GetItem(0).ItemID);
        Assert.Equal(Helpers.MAX_PACKAGE, bag.GetPackageIDItemNum(20000001));
    }

    [Fact]
    public void AnItemsRollStarsAndPower()
    {
        item_info info = new item_info { item_id = 10010501, count = 1, rise_star = 1001050120 };
        info.@base.Add(new properity { id = 6, value = 12 });
        info.@base.Add(new properity { id = 7, value = 20 });
        // A third base entry, id 2 with value 50, adds the second attribute line after the
        // combined 12-20 range.
        info.@base.Add(new properity { id = 2, value = 50 });
        info.rand.Add(new properity { id = 14, value = 3 });
        Item item = new Item(info);
        // Star digit 0 above quality 0 is the tenth star of the quality below.
        Assert.Equal((1, 10), (item.EquipQuality, item.EquipStart));
        List<string> lines = new List<string>();
        item.GetBaseAttribute(ref lines);
        Assert.Equal(new[] { "物理攻击:12-20", "生命:50" }, lines);
        List<int> keys = new List<int>();
        item.GetRandAttributeKey(ref keys);
        Assert.Equal(new[] { 14 }, keys);
        // The rolled piece's power, 85, differs from the unrolled table preview's 100 below.
        Assert.Equal(85, item.Fighting);
        // A piece not rolled yet previews the table's attributes and power.
        Item table = new Item(10010501);
        Assert.Equal(100, table.Fighting);
        Assert.Equal("5-10", table.GetLocalBaseAttribute["物理攻击"]);
        // Equipment is 1 for the weapon id and 0 for the potion id.
        Assert.Equal(1, table.Equipment);
        Assert.Equal(0, new Item(20000001).Equipment);
    }

    [Fact]
    public void RingsGoToTheEmptyOrWeakerHand()
    {
        EquipMents equips = new EquipMents();
        const int ring = (int)CommonDefine.ITEM_TYPE.ITEM_TYPE_RING;
        // With both hands empty the left ring is chosen, and with the left filled the right one
        // is. Once the right holds a ring with base id 2 at 500, the left, holding a plain table
        // ring, is chosen as the weaker hand.
        Assert.Equal(CommonEnum.EquipPart.LeftRing, equips.GetEquipMent(ring));
        equips.m_equips[(int)CommonEnum.EquipPart.LeftRing].m_Item = new Item(10010401);
        Assert.Equal(CommonEnum.EquipPart.RightRing, equips.GetEquipMent(ring));
        item_info strong = new item_info { item_id = 10010701 };
        strong.@base.Add(new properity { id = 2, value = 500 });
        equips.m_equips[(int)CommonEnum.EquipPart.RightRing].m_Item = new Item(strong);
        Assert.Equal(CommonEnum.EquipPart.LeftRing, equips.GetEquipMent(ring));
    }
}
