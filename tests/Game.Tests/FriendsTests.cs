/*
 * Drives the social window's friend tab through the ServerHost helpers. Each test opens the tab
 * fresh, pushes server answers, clicks views by their path under the tab root, and checks both the
 * labels shown and the requests the client sent. OpenFriends destroys the FriendManager singleton
 * before the window opens, so friends left by an earlier test can't show up. Clicks go through
 * UICamera.Notify followed by a frame step, so the handler has run before the caller asserts.
 */
using SingleInstance;
using UnityEngine;
using Xunit;
using static ServerHost;

public class FriendsTests
{
    /// <summary>
    /// Every View and Text path in this class is relative to this prefix, so moving the Friend node
    /// in the window breaks all lookups at once.
    /// </summary>
    const string Tab = "UISocialSystem(Clone)/Friend/";

    static UISocialSystem OpenFriends()
    {
        Start();
        // This runs after Start and before the window opens, so the tab starts from an empty
        // manager.
        SingleInstance<FriendManager>.instance.Destroy();
        UISocialSystem social = UI.OpenUI<UISocialSystem>();
        social.WillShow(SocialSystem_Type.Friend);
        // The polling wait covers the window not being built at once; the two frames after it let
        // its first updates run before the request is read.
        Until(() => View(social, Tab + "FriendBtn") != null);
        Frames(2);
        return social;
    }

    static void Click(UISocialSystem social, string path)
    {
        // Notify delivers OnClick straight to the view, with no hit test. The frame that follows
        // lets the handler's effects settle.
        UICamera.Notify(View(social, Tab + path), "OnClick", null);
        Frames(1);
    }

    [Fact]
    public void ListFillsAndFollowsUpdates()
    {
        // The friend tab opens on the friends and asks for them.
        UISocialSystem social = OpenFriends();
        Assert.Equal("{}", Request("c2gs_friend_list"));
        Assert.True(View(social, Tab + "MyFriend").activeSelf);
        // Two friends (Ann online at level 12, Ben offline at level 30) and one enemy; the enemy
        // is checked at the end through the enemy tab.
        Push("gs2c_friend_list", "{'friend_list':[{'player_id':21,'name':'Ann','level':12,'online':1},{'player_id':22,'name':'Ben','level':30,'online':0}],'army_list':[{'player_id':31,'name':'Foe','level':40,'online':1}]}");
        // Online friends first.
        Assert.Equal("Ann", Text(social, Tab + "MyFriend/Item0/Name"));
        Assert.True(View(social, Tab + "MyFriend/Item0/Online").activeSelf);
        Assert.False(View(social, Tab + "MyFriend/Item1/Online").activeSelf);
        // Only two friends were pushed, yet row 2 exists with an empty name: the list keeps blank
        // rows past the last friend.
        Assert.Equal("", Text(social, Tab + "MyFriend/Item2/Name"));

        // Ben comes online: both online, the higher level first; -1 leaves a field as it was.
        Push("gs2c_friend_update", "{'player_id':22,'level':-1,'fight':-1,'camp_id':-1,'online':1}");
        Assert.Equal("Ben", Text(social, Tab + "MyFriend/Item0/Name"));
        // The level field of -1 left Ben's 30 untouched.
        Assert.Equal("30", Text(social, Tab + "MyFriend/Item0/Level"));

        // A friend's row opens the menu; its last item deletes him after the hint's confirm.
        Click(social, "MyFriend/Item0");
        Transform menu = View(social, Tab + "Menu/Grid").transform;
        // The menu holds three items, so index 2 is the last one, the delete.
        Assert.Equal(3, menu.childCount);
        UICamera.Notify(menu.GetChild(2).gameObject, "OnClick", null);
        Until(() => UITree.Find("UICommonHint(Clone)/Right") != null);
        UICamera.Notify(UITree.Find("UICommonHint(Clone)/Right"), "OnClick", null);
        // The id 22 confirms that row 0 was Ben when it was clicked, after the re-sort.
        Assert.Equal("{\"player_id\":22}", Request("c2gs_del_friend"));
        // An empty row has no menu.
        Click(social, "MyFriend/Item4");
        Assert.False(View(social, Tab + "Menu").activeSelf);

        Click(social, "EnemyBtn");
        Assert.False(View(social, Tab + "MyFriend").activeSelf);
        Assert.Equal("Foe", Text(social, Tab + "Enemy/Item0/Name"));
    }

    [Fact]
    public void AddByTypedName()
    {
        UISocialSystem social = OpenFriends();
        // Selecting the friend page first makes its input and add button the active ones.
        Click(social, "FriendBtn");
        UIInput input = View(social, Tab + "MyFriend/Input").GetComponent<UIInput>();
        input.value = "Cat";
        Click(social, "MyFriend/AddBtn");
        Assert.Contains("\"name\":\"Cat\"", Request("c2gs_add_friend_by_name"));
        // After sending, the input is emptied for the next name.
        Assert.Equal("", input.value);

        // The add dialog drops spaces and keeps at most 6 characters.
        Click(social, "OpenAdd");
        UIInput dialog = View(social, Tab + "AddFriend/Input").GetComponent<UIInput>();
        dialog.value = "a b cdefgh";
        // The filter acts when the value is set, with no frame in between: "a b cdefgh" loses its
        // spaces to "abcdefgh", then is cut to its first 6 characters, "abcdef".
        Assert.Equal("abcdef", dialog.value);
        Click(social, "AddFriend/Sure");
        Assert.Contains("\"name\":\"abcdef\"", Request("c2gs_add_friend_by_name"));
        Assert.False(View(social, Tab + "AddFriend").activeSelf);
    }
}
