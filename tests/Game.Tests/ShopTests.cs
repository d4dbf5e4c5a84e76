/*
 * Drives the mall, the NPC shop and the gold exchange the way a player would, with the game joined
 * to the in-process server from ServerHost. Each test restarts the game, sets the player's money,
 * opens one panel and clicks views found by their path under that panel. The mall gets its goods
 * from a server push; the NPC shop reads static lists set before it opens. Checks read labels and
 * the JSON of the requests the game sent. Request reads the log from the last request it read, so
 * requests are checked in the order they were sent.
 */
using System.Collections.Generic;
using SingleInstance;
using UnityEngine;
using Xunit;
using static ServerHost;

public class ShopTests
{
    /// <summary>
    /// Find searches beneath the panel component, so each path starts with the name of the prefab's
    /// clone.
    /// </summary>
    const string Mall = "UIMall(Clone)/";
    const string Shop = "UIShop(Clone)/";
    // Two gold-tab goods (item type 2) paid in gold (price type 1).
    const string Goods = "{'shop_items':[{'shop_id':31,'item_data_id':20000001,'item_type':2,'price_type':1,'price':20,'order':1,'limit':0,'sell_price':20}," +
                         "{'shop_id':32,'item_data_id':20000002,'item_type':2,'price_type':1,'price':40,'order':2,'limit':0,'sell_price':40}]}";

    static PlayerData Player { get { return Helpers.playerData; } }

    /// <summary>
    /// OnClick goes straight to the view, with no input or camera involved; the two frames after it
    /// let the panel update its labels.
    /// </summary>
    static void Click(Component ui, string path)
    {
        UICamera.Notify(View(ui, path), "OnClick", null);
        Frames(2);
    }

    /// <summary>
    /// The gold is set before the goods arrive, and the flag makes the goods push open the mall.
    /// The wait ends once the first goods node is active.
    /// </summary>
    static UIMall OpenMall(int gold)
    {
        Start();
        Player.m_gold = gold;
        MallManager.instance.b_openMall = true;
        Push("gs2c_get_shop_items", Goods);
        UIMall ui = UI.GetUI<UIMall>();
        Until(() => View(ui, Mall + "Gold/Node") != null && View(ui, Mall + "Gold/Node").activeInHierarchy);
        Frames(2);
        return ui;
    }

    [Fact]
    public void MallListsTheServersGoodsAndBuyingSendsTheChoice()
    {
        UIMall ui = OpenMall(100);
        Assert.False(View(ui, Mall + "Tabs/DayButton").activeSelf);
        // Node shows the first of the Goods entries and Node1 the second.
        Assert.Equal("20", Text(ui, Mall + "Gold/Node/GoldMode/Price"));
        Assert.Equal("40", Text(ui, Mall + "Gold/Node1/GoldMode/Price"));

        Click(ui, Mall + "Gold/Node1");
        Assert.True(View(ui, Mall + "BuyPanel").activeSelf);
        Click(ui, Mall + "BuyPanel/Add");
        // One Add raises the count from 1 to 2, so the total is 2 × 40 = 80, and the request
        // carries num 2.
        Assert.Equal("80", Text(ui, Mall + "BuyPanel/Total"));
        Click(ui, Mall + "BuyPanel/Buy");
        Assert.Contains("{\"shop_id\":32,\"num\":2}", Request("c2gs_shop_buy"));
    }

    [Fact]
    public void MallRefusesWhatTheGoldCannotPay()
    {
        UIMall ui = OpenMall(30);
        Click(ui, Mall + "Gold/Node1");
        // 30 gold cannot pay the price of 40, so the total is shown in red and Buy sends nothing
        // after the last request read.
        Assert.StartsWith("[FF0000]", Text(ui, Mall + "BuyPanel/Total"));
        Click(ui, Mall + "BuyPanel/Buy");
        Assert.False(Sent("c2gs_shop_buy"));
    }

    [Fact]
    public void NpcShopListsTheMerchantsGoodsAndBuysTheCountChosen()
    {
        Start();
        Player.m_gold = 10;
        UIShopData.m_NpcID = 5;
        UIShopData.m_CurrentType = 1;
        // Item1 is the second entry, item 40000001.
        UIShopData.m_ShopList = new List<ShopItemData> { new ShopItemData(new Item(20000001)), new ShopItemData(new Item(40000001)) };
        UIShop ui = UI.OpenUI<UIShop>();
        Until(() => View(ui, Shop + "List/Grid/Item1") != null && View(ui, Shop + "List/Grid/Item1").activeInHierarchy);
        Frames(2);
        Assert.Equal("合成", Text(ui, Shop + "Right/Tabs/OtherTab/Label"));

        Click(ui, Shop + "List/Grid/Item1");
        Assert.True(View(ui, Shop + "Right/Sure").activeSelf);
        // Goods every career uses say so, in the list and on the buy panel.
        Assert.EndsWith("(" + Helpers.Language(20000) + ")", Text(ui, Shop + "List/Grid/Item1/Name"));
        Assert.Equal(Helpers.Language(20000), Text(ui, Shop + "Right/Sure/Career"));
        Click(ui, Shop + "Right/Sure/Bottom/Add");
        Click(ui, Shop + "Right/Sure/Bottom/Add");
        Click(ui, Shop + "Right/Sure/Bottom/BuyBtn");
        // Two Add clicks raise the count from 1 to 3.
        Assert.Contains("{\"npc_data_id\":5,\"item_data_id\":40000001,\"num\":3}", Request("c2gs_npc_buy"));
        // Max buys what the coins pay for (price 100); the 灵玉 (m_coin) are no coins.
        Player.m_coin = 230;
        Player.m_bindCoin = 470;
        Click(ui, Shop + "List/Grid/Item1");
        Click(ui, Shop + "Right/Sure/Bottom/Max");
        // Only the 470 bound coins count: 470 / 100 gives 4 whole items, where 700 would give 7.
        Assert.Equal("4", Text(ui, Shop + "Right/Sure/Bottom/Num/Label"));

        // The gold shown follows the server's money change.
        Push("gs2c_money_changed", "{'money_type':2,'money_value':7}");
        Assert.Equal(UIHelper.GetGold(false), Text(ui, Shop + "Top/Gold"));
        Assert.Equal(7, Player.m_gold);
    }

    [Fact]
    public void ExchangeSendsTheCurrencyForTheGoldChosen()
    {
        Start();
        Player.m_gold = 5;
        UIExchangeItem ui = UI.OpenUI<UIExchangeItem>();
        Until(() => View(ui, "UIExchangeItem(Clone)/Total") != null);
        Frames(2);
        // The rate comes from the global table, so the check follows the data: an input of 3 sends
        // 3 × rate.
        int rate = Helpers.globalVariable.m_auction_exchange_rate;
        Assert.Equal(rate.ToString(), Text(ui, "UIExchangeItem(Clone)/Total"));
        View(ui, "UIExchangeItem(Clone)/Input").GetComponent<UIInput>().value = "3";
        Frames(1);
        Assert.Equal((3 * rate).ToString(), Text(ui, "UIExchangeItem(Clone)/Total"));

        Click(ui, "UIExchangeItem(Clone)/SureBtn");
        // Sure opens a confirm hint, and the request is sent only after its Center button is
        // clicked.
        Until(() => UI.GetUI<UICommonHint>() != null && UI.GetUI<UICommonHint>().GetComponentInChildren<CommonHint>(true) != null);
        CommonHint hint = UI.GetUI<UICommonHint>().GetComponentInChildren<CommonHint>(true);
        UICamera.Notify(hint.transform.Find("Center").gameObject, "OnClick", null);
        Assert.Contains("{\"money_type\":2,\"auction_money_number\":" + 3 * rate + "}", Request("c2gs_convert_auction_money"));
    }
}
