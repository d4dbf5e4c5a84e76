/*
 * Drives the character panel in game with a logged-in player. InGame.Enter appends extra JSON
 * fields to the player, so the Worn constant adds +3 clothes and an attack range. Each test
 * enters, opens a panel, clicks through paths, and checks labels, sprites and the requests sent.
 * Where the server answers, InGame.Push takes a predicate that the test waits on before asserting.
 * Dispose leaves the game after every test.
 */
using UnityEngine;
using Xunit;
using static ServerHost;

public class CharacterPanelTests : System.IDisposable
{
    // No player data is left behind: a later test's level-up would weigh this bag's equipment.
    public void Dispose()
    {
        InGame.Leave();
    }

    // Worn clothes strengthened to +3 and the player's attack range.
    const string Worn = ",'phy_attack_bottom':10,'phy_attack_top':20,'equips':[{'id':9,'item_id':10010101,'count':1,'index':1,'bind':1,'strong_level':3,'base':[{'id':12,'value':8}]}]";

    [Fact]
    public void PanelShowsThePlayerHisAttributesAndWornEquipment()
    {
        InGame.Enter(Worn);
        InGame.Open<UIMainCharacter>();
        Assert.Equal("bagman", InGame.Label("Left/Character/Name"));
        Assert.Equal("10", InGame.Label("Left/Character/Level"));
        Assert.Equal("item_10010101", InGame.Sprite("Equips/Clothe/good"));
        Assert.Equal("+3", InGame.Label("Equips/Clothe/level"));
        // No weapon is worn, so the weapon slot's sprite name is empty rather than an item icon.
        Assert.Equal(string.Empty, InGame.Sprite("Equips/Weapon/good"));
        // Each set (strengthen, gems, stars) shows its first tier's bonus, a row of the suit table.
        Assert.DoesNotContain(null, PropertieDateCount.instance.Def1);

        InGame.Click("Right/AttributeTab");
        Assert.Equal("10-20", InGame.Label("AttributePanel/PhysicsAttack"));
        Assert.Equal("1000/1000", InGame.Label("AttributePanel/HP/Value"));
        // The selected tab's button is disabled, which is how the panel marks the tab now showing.
        Assert.False(UITree.Find("Right/AttributeTab").GetComponent<UIButton>().isEnabled);
    }

    [Fact]
    public void UnequipFromTheSlotAndTheSyncPutsItInTheBag()
    {
        InGame.Enter(Worn);
        InGame.Open<UIMainCharacter>();
        InGame.Click("Equips/Clothe");
        Assert.Equal("+3", InGame.Label("EquipGoodsTips/Intensify"));
        InGame.Click("EquipGoodsTips/BtnGrid/UseBtn");
        // Unequipping sends only the part number, here 1 for the clothes slot.
        Assert.Equal("{\"part\":1}", Request("c2gs_unequip_item"));

        // Push waits until the clothes slot is empty, so the asserts below do not race the sync.
        // The event's index 7 is the bag slot the item goes to.
        InGame.Push("gs2c_sync_equip_event", "{'player_id':101,'part':1,'equip_data_id':10010101,'is_equip':0,'index':7}",
            () => Helpers.playerData.m_equips.GetEquipMentItem(CommonEnum.EquipPart.Clothe) == null);
        Assert.Null(Helpers.playerData.m_equips.GetEquipMentItem(CommonEnum.EquipPart.Clothe));
        // The unequipped item lands at bag index 7, the index the sync event gave.
        Assert.Equal(10010101, Helpers.playerData.m_items.GetItem(7).ItemID);
        Assert.Equal(string.Empty, InGame.Sprite("Equips/Clothe/good"));
    }

    [Fact]
    public void RenameCardSendsTheTypedNameAndRefusesABannedWord()
    {
        InGame.Enter();
        // The rename card is stacked at 2, so the rename window later shows "1/2".
        InGame.Push("gs2c_bag_items", "{'type':1,'items':[{'id':1,'item_id':80000100,'count':2,'index':0}]}", () => Helpers.playerData.m_items.ItemCount == 1);
        InGame.Open<UIMainCharacter>();
        InGame.Click("EquipPanel/Grid/Box_1/PackageItem_0/Icon");
        InGame.Click("OtherGoodsTips/BtnGrid/UseBtn");
        Assert.Equal("1/2", InGame.Label("UIChangeName(Clone)/Number"));

        UIInput input = InGame.Find("UIChangeName(Clone)/Input").GetComponent<UIInput>();
        input.value = "GM hero";
        InGame.Click("UIChangeName(Clone)/SureBtn");
        Assert.NotNull(InGame.Find("UICommonHint(Clone)/Text"));
        // Only the hint appears; no rename request goes out for the banned name.
        Assert.False(Sent("c2gs_change_role_name"));

        // Spaces go and the name is cut to six characters.
        input.value = "new name1";
        InGame.Click("UIChangeName(Clone)/SureBtn");
        // Worked through: "new name1" loses its space to become "newname1" (8 characters), then is
        // cut to six, giving "newnam".
        Assert.Equal("{\"new_name\":\"newnam\"}", Request("c2gs_change_role_name"));
    }

    [Fact]
    public void WingTrainingResultChangesTheWing()
    {
        InGame.Enter();
        InGame.Push("gs2c_wing_train", "{'type':1,'wing':2,'value':30}", () => Helpers.playerData.m_wingLevelValue == 30);
        Assert.Equal(2, Helpers.playerData.m_info.m_wings);
        // The wing changes both in the saved player data and on the character's own control info.
        Assert.Equal(2, MainCharacter.instance.m_control.m_info.m_wings);
        Assert.Equal(30, Helpers.playerData.m_wingLevelValue);
        // Other types change only the training progress.
        InGame.Push("gs2c_wing_train", "{'type':3,'wing':5,'value':40}", () => Helpers.playerData.m_wingLevelValue == 40);
        Assert.Equal(2, Helpers.playerData.m_info.m_wings);
        Assert.Equal(40, Helpers.playerData.m_wingLevelValue);
    }

    [Fact]
    public void KingPanelAndSetBonusPanelOpenFromThePanel()
    {
        InGame.Enter(Worn);
        InGame.Open<UIMainCharacter>();
        InGame.Click("Right/KingBtn");
        // The panel opens on its first king, with none of three owned. RightBtn turns to the next
        // king's icon.
        Assert.Equal("0/3", InGame.Label("KingPanel/HaveKing"));
        Assert.Equal("Goods_tejiemabi1", InGame.Sprite("KingPanel/Icon"));
        InGame.Click("KingPanel/RightBtn");
        Assert.Equal("Goods_tejiehushen1", InGame.Sprite("KingPanel/Icon"));

        InGame.Click("Right/EquipTab");
        InGame.Click("Function/StrengBtn");
        // The strengthen button opens the set-bonus window, with its description for strengthen
        // sets.
        Assert.Equal("[fffaba]强化套装：全身装备强化等级达到要求即可激活额外属性[-]", InGame.Label("UIProperties(Clone)/Des"));
    }

    [Fact]
    public void SwipingTheKingIconTurnsToTheNextKing()
    {
        InGame.Enter();
        InGame.Open<UIMainCharacter>();
        InGame.Click("Right/KingBtn");
        GameObject icon = InGame.Find("KingPanel/Icon");
        // A short move is a tap; a swipe to the left of 50 or more shows the next king.
        UICamera.Notify(icon, "OnPress", true);
        // One drag of -30 is under the 50 threshold, so release counts as a tap and the icon
        // stays.
        UICamera.Notify(icon, "OnDrag", new Vector2(-30, 0));
        UICamera.Notify(icon, "OnPress", false);
        Assert.Equal("Goods_tejiemabi1", InGame.Sprite("KingPanel/Icon"));
        UICamera.Notify(icon, "OnPress", true);
        UICamera.Notify(icon, "OnDrag", new Vector2(-30, 0));
        // Two drags add up to -60, past 50 to the left, so release turns to the next king.
        UICamera.Notify(icon, "OnDrag", new Vector2(-30, 0));
        UICamera.Notify(icon, "OnPress", false);
        Assert.Equal("Goods_tejiehushen1", InGame.Sprite("KingPanel/Icon"));
        Assert.Equal("护身戒指", InGame.Label("KingPanel/KingName"));
    }

    [Fact]
    public void MedalLevelUpAsksOnlyWithItsMaterial()
    {
        // The player has 500 honor and wears a medal whose entry id is 77.
        InGame.Enter(",'honor':500,'equips':[{'id':77,'item_id':48000001,'count':1,'index':11}]");
        InGame.Push("gs2c_bag_items", "{'type':1,'items':[{'id':1,'item_id':47000000,'count':2,'index':0}]}", () => Helpers.playerData.m_items.ItemCount == 1);
        InGame.Open<UIForge>();
        InGame.Click("UIForge(Clone)/Tabs/Medal");
        InGame.Click("UIForge(Clone)/Medal/SureBtn");
        // With only 2 of the material in the bag, the level-up is refused and nothing is sent.
        Assert.False(Sent("c2gs_medal_level_up"));
        // The item change raises bag slot 0's count from 2 to 5, which is enough for the level-up
        // to be sent.
        InGame.Push("gs2c_item_change", "{'temp':1,'index':0,'changes':[{'value':5}]}", () => Helpers.playerData.m_items.GetItem(0).number == 5);
        InGame.Click("UIForge(Clone)/Medal/SureBtn");
        // The request names the worn medal by its entry id, 77, not by its item id 48000001.
        Assert.Equal("{\"item_id\":77,\"pos\":2}", Request("c2gs_medal_level_up"));
    }
}
