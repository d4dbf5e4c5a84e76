/*
 * Tests the fashion panel and FashionData in game. Tests unlock, wear, star up and extend through
 * panel clicks, checking each request and then pushing the server's answer. Each push waits on a
 * FashionData predicate, so later asserts see the updated state. The last test calls FashionData
 * directly to check star-up replacement, the wear swap lookup and the fight value. Dispose leaves
 * the game after each test.
 */
using SingleInstance;
using Xunit;
using static ServerHost;

public class FashionTests : System.IDisposable
{
    // No player data is left behind: a later test's level-up would weigh this bag's equipment.
    public void Dispose()
    {
        InGame.Leave();
    }

    /// <summary>
    /// Path of the grid cell for fashion 60000001; its child names such as Icon, Lock and Wear are
    /// appended to it.
    /// </summary>
    const string Cell = "LeftPanel/Grid/60000001";

    static FashionData Data { get { return SingleInstance<FashionData>.instance; } }

    /// <summary>
    /// An empty player string enters with the default player; the string is appended to the player
    /// JSON like InGame.Enter's argument.
    /// </summary>
    static void OpenFashion(string player = "")
    {
        InGame.Enter(player);
        InGame.Open<UIFashionPanel>();
    }

    [Fact]
    public void UnlockWearStarUpAndExtend()
    {
        OpenFashion();
        Assert.Equal("item_60000001", InGame.Sprite(Cell + "/Icon"));
        Assert.NotNull(InGame.Find(Cell + "/Lock"));
        InGame.Click(Cell);
        Assert.Equal("10", InGame.Label("LockPanel/GlodText"));
        InGame.Click("LockPanel/LockBtn");
        // Unlocking sends type 1 with the fashion id.
        Assert.Equal("{\"type\":1,\"fashionID\":60000001}", Request("c2gs_activationfashion"));
        InGame.Push("gs2c_activationfashion_state", "{'fashionID':60000001,'wear':0,'expireTime':0}", () => Data.GetFashionDataByID(60000001).Is_Active);
        Assert.Null(UITree.Find(Cell + "/Lock"));
        // Activation also shows the fashion's icon in the reward popup.
        Assert.Equal("item_60000001", InGame.Sprite("UIRewordPanel(Clone)/LittleReword/Grid/Good/Icon"));

        InGame.Click("InfoPanel/WearBtn");
        // Old fashion id 0 means nothing of this part was worn before.
        Assert.Equal("{\"oldfashionid\":0,\"newwearfashionId\":60000001}", Request("c2gs_require_to_wear_fashion"));
        InGame.Push("gs2c_wearfashion_result", "{'resultList':[{'fashionID':60000001,'wear':1,'expireTime':0}]}", () => Data.GetFashionDataByID(60000001).Is_Wear);
        Assert.NotNull(InGame.Find(Cell + "/Wear"));
        Assert.Equal("脱下", InGame.Label("InfoPanel/WearBtn/Text"));

        // Starring up waits for its material in the fashion store.
        InGame.Click("InfoPanel/AscendingBtn");
        Assert.False(Sent("c2gs_fashion_star"));
        InGame.Push("gs2c_bag_items", "{'type':7,'items':[{'id':5,'item_id':60000001,'count':1,'index':0}]}",
            () => SingleInstance<FashionMaterialData>.instance.GetItemByID(60000001) != null);
        // The cell is clicked again after the material arrives, then the star-up button.
        InGame.Click(Cell);
        InGame.Click("InfoPanel/AscendingBtn");
        Assert.Equal("{\"fashionID\":60000001}", Request("c2gs_fashion_star"));
        // Starring up replaces 60000001 with 60000002 and keeps it worn, so the grid moves to the
        // new id's cell.
        InGame.Push("gs2c_fashion_star_result", "{'starResult':[{'oldID':60000001,'newID':60000002,'wear':1,'expireTime':0}]}", () => Data.Fashions.ContainsKey(60000002));
        Assert.Equal("2", InGame.Label("InfoPanel/NowAttribute/TLabel"));
        Assert.NotNull(InGame.Find("LeftPanel/Grid/60000002/Wear"));

        // A timed fashion can be extended with gold once the money choice is on.
        InGame.Push("gs2c_extension_fashion_result", "{'fashionID':60000002,'wear':1,'expireTime':2000000000}", () => Data.GetFashionDataByID(60000002).fasionTime == 2000000000);
        InGame.Click("InfoPanel/AddTimeBtn");
        InGame.Click("TipsPanel/Buy");
        // Buy switches to paying with gold, so the request carries piontType 1 with item 31400001.
        InGame.Click("TipsPanel/OkBtn");
        Assert.Equal("{\"fashionId\":60000002,\"itemId\":31400001,\"piontType\":1}", Request("c2gs_extension_fashion"));
    }

    [Fact]
    public void UnlockingAskedWithoutTheCoinIsRefused()
    {
        // With 5 bind coin against the unlock cost of 10 shown in the lock panel, the unlock
        // request is never sent.
        OpenFashion(",'bind_coin':5");
        InGame.Click(Cell);
        InGame.Click("LockPanel/LockBtn");
        Assert.False(Sent("c2gs_activationfashion"));
    }

    [Fact]
    public void FashionLinesStarUpWearAndExpire()
    {
        InGame.Enter();
        FashionData data = SingleInstance<FashionData>.instance;
        Assert.Equal(FashionData.NOT_OWNED, data.GetFashionDataByID(60000001).fasionTime);
        // The old id leaves the dictionary and the new one takes its place as worn.
        data.UpdateFashionDic(60000001, 60000002, 1, 1, 0);
        Assert.False(data.Fashions.ContainsKey(60000001));
        Assert.True(data.GetFashionDataByID(60000002).Is_Wear);
        // Wearing another fashion of the same part takes this one off.
        Assert.Equal(60000002, data.GetChangeWearOldID(60000001));
        // Updating 60000002 onto itself with zeros leaves it inactive, so no fashion is worn and
        // the swap lookup returns 0.
        data.UpdateFashionDic(60000002, 60000002, 0, 0, 100);
        Assert.False(data.GetFashionDataByID(60000002).Is_Active);
        Assert.Equal(0, data.GetChangeWearOldID(60000001));
        // A warrior counts his own attack only: 100 life, 5-10 attack, 5 and 5 defence.
        Assert.Equal(125, data.GetFightValue(FreestyleDefManager.instance.GetDataByID(60000001)));
    }
}
