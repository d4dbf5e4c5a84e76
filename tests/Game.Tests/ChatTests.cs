/*
 * Checks how incoming chat, private messages, system texts and announcements land in SMSManager,
 * FriendManager and the panels that show them. Fresh starts the game and enters a scene. It then
 * destroys the chat and friend singletons, so each test sees only its own messages. Each test then
 * pushes server messages and checks the stored lists and the horn, marquee, notice and social
 * panels. The last test also drives the emoji picker in the chat window.
 */
using CommonEnum;
using SingleInstance;
using Xunit;
using static ServerHost;

public class ChatTests
{
    /// <summary>
    /// The SMSManager singleton, read fresh on every use, so it reflects whichever instance exists
    /// after Fresh destroyed the old one.
    /// </summary>
    static SMSManager SMS { get { return SingleInstance<SMSManager>.instance; } }

    static void Fresh()
    {
        Start();
        EnterScene();
        // Fresh destroys these after EnterScene, so anything stored while entering the scene is
        // cleared too.
        SMS.Destroy();
        SingleInstance<FriendManager>.instance.Destroy();
    }

    [Fact]
    public void WorldChatLandsInItsChannelsAndTheHorn()
    {
        Fresh();
        Push("gs2c_chat", "{'channel_id':2,'sender_name':'Bob','sender_id':9,'level':5,'msg':'hi all'}");
        // A world message, channel 2, is stored both in World and in the General list.
        Assert.Equal("hi all", SMS.Get(ChatChannel_Type.World).list[0].text);
        Assert.Equal("hi all", SMS.Get(ChatChannel_Type.General).list[0].text);
        Assert.True(SMS.Get(ChatChannel_Type.World).isNew);

        UIHorn horn = UI.GetUI<UIHorn>();
        Until(() => View(horn, "UIHorn(Clone)/Text") != null && View(horn, "UIHorn(Clone)/Text").activeSelf);
        // The horn formats language text 10009 with the sender's name and the message.
        Assert.Equal(string.Format(Helpers.Language(10009), "Bob", "hi all"), Text(horn, "UIHorn(Clone)/Text"));

        // The chat window lists the channel's messages; a new one joins them.
        UISocialSystem social = UI.OpenUI<UISocialSystem>();
        const string Messages = "UISocialSystem(Clone)/Chat/Messages/";
        Until(() => View(social, Messages + "Item") != null);
        Frames(2);
        Assert.Equal(string.Format(Helpers.Language(10009), "Bob", "hi all"), Text(social, Messages + "Item/Content"));
        Push("gs2c_chat", "{'channel_id':2,'sender_name':'Cid','sender_id':8,'level':5,'msg':'yo'}");
        // A second message adds a second row, which NGUI-style naming calls Item1 after the first
        // Item.
        Assert.Equal(string.Format(Helpers.Language(10009), "Cid", "yo"), Text(social, Messages + "Item1/Content"));
    }

    [Fact]
    public void PrivateChatMakesAConversationAndARecentContact()
    {
        Fresh();
        Push("gs2c_chat_private_to_recver", "{'sender_id':9,'sender_name':'Bob','level':5,'msg':'psst'}");
        // Private conversations are keyed by the other player's name, and the sender also becomes
        // a recent contact.
        Assert.Equal("psst", SMS.privateData["Bob"].list[0].text);
        Assert.True(SingleInstance<FriendManager>.instance.recent.ContainsKey("Bob"));
        Push("gs2c_chat_private_to_sender", "{'ret_code':0,'recver_name':'Bob','msg':'yes?'}");
        Assert.Equal(2, SMS.privateData["Bob"].list.Count);
        // The sender's own echo, from the to_sender reply, is appended to the same conversation
        // and marked self.
        Assert.True(SMS.privateData["Bob"].list[1].self);
    }

    [Fact]
    public void SystemTextsGoToTheirPlaces()
    {
        Fresh();
        // Display type 2 sends this system text to the marquee as well as the System channel.
        Push("gs2c_chat_system", "{'code':0,'args':[{'common_str':'server restarts soon'}],'display_type':2}");
        Assert.Equal("server restarts soon", SMS.Get(ChatChannel_Type.System).list[0].text);
        UIMarquee marquee = UI.GetUI<UIMarquee>();
        Until(() => View(marquee, "Marquee(Clone)/Text") != null && View(marquee, "Marquee(Clone)/Text").activeSelf);
        Assert.Equal("server restarts soon", Text(marquee, "Marquee(Clone)/Text"));

        Push("gs2c_announcement", "{'announcement_list':[{'title':'News','content_title':'Today','content':'Patch','type':1}]}");
        NoticeData notice = SingleInstance<NoticeDataManager>.instance.notice[0];
        // The announcement gets id 0, its position in the list, not an id from the server.
        Assert.Equal((0, "News", "Patch"), (notice.id, notice.title, notice.content));
        UINotice board = UI.GetUI<UINotice>();
        Until(() => View(board, "UINotice(Clone)/Text") != null);
        Assert.Contains("Patch", Text(board, "UINotice(Clone)/Text"));

        Push("gs2c_return_comment_link", "{'result':0,'linkStr':'http://127.0.0.1/review'}");
        // A comment link with result 0 stores the URL and moves the comment state to WaitComment.
        Assert.Equal("http://127.0.0.1/review", SingleInstance<CommentManager>.instance.commentURL);
        Assert.Equal(Comment_Type.WaitComment, SingleInstance<CommentManager>.instance.commentType);
    }

    [Fact]
    public void ChannelSettingsFilterWhatShows()
    {
        Fresh();
        UISocialSystem social = UI.OpenUI<UISocialSystem>();
        Until(() => View(social, "UISocialSystem(Clone)/Chat/Setting") != null);
        Frames(2);
        string setting = "UISocialSystem(Clone)/Chat/Setting/";
        UICamera.Notify(View(social, setting + "Open"), "OnClick", null);
        Frames(1);
        // World starts checked in the usual channels. One click clears it, and Sure saves the
        // change into usualChannel.
        Assert.True(View(social, setting + "Dialog/Usual/World").GetComponent<UIToggle>().value);
        UICamera.Notify(View(social, setting + "Dialog/Usual/World"), "OnClick", null);
        UICamera.Notify(View(social, setting + "Dialog/Sure"), "OnClick", null);
        Assert.Equal((ChatChannel_Type)0, SMS.usualChannel & ChatChannel_Type.World);

        Push("gs2c_chat", "{'channel_id':4,'sender_name':'Bob','msg':'guild'}");
        Push("gs2c_chat", "{'channel_id':2,'sender_name':'Bob','msg':'world'}");
        // With World unchecked, the world message is kept in neither list; only the channel 4
        // message reaches General.
        Assert.Single(SMS.Get(ChatChannel_Type.General).list);
        Assert.Empty(SMS.Get(ChatChannel_Type.World).list);
    }

    [Fact]
    public void EmojiPanelPutsItsTagsIntoTheMessageAndTheHornDrawsThem()
    {
        Fresh();
        SingleInstance<HornData>.instance.Destroy();
        // A new game's helpers: the emoji panel has never been opened.
        SingleInstance<Helpers>.instance.Destroy();
        Push("gs2c_chat", "{'channel_id':2,'sender_name':'Bob','sender_id':9,'level':5,'msg':'hi [#B05]'}");
        UIHorn horn = UI.GetUI<UIHorn>();
        Until(() => View(horn, "UIHorn(Clone)/Text") != null && View(horn, "UIHorn(Clone)/Text").activeSelf);
        Frames(2);
        // The horn text shows the tag "[#B05]" as "#05"; the label's emoji provider draws that
        // code.
        Assert.Equal(string.Format(Helpers.Language(10009), "Bob", "hi #05"), Text(horn, "UIHorn(Clone)/Text"));
        // The horn's label draws the code as the emoji's sprite.
        DefaultEmojiProvider emoji = (DefaultEmojiProvider)View(horn, "UIHorn(Clone)/Text").GetComponent<UILabel>().emojiProvider;
        // Matching at index 3, where "#05" starts in "hi #05", yields the sprite named B05.
        Assert.Equal("B05", emoji.MatchSymbol("hi #05", 3).spriteName);

        UISocialSystem social = UI.OpenUI<UISocialSystem>();
        const string Chat = "UISocialSystem(Clone)/Chat/";
        Until(() => View(social, Chat + "EmojiBtn") != null);
        Frames(2);
        UICamera.Notify(View(social, Chat + "EmojiBtn"), "OnClick", null);
        Frames(2);
        // Opening the emoji panel loads 84 emoji entries into Helpers.
        Assert.Equal(84, SingleInstance<Helpers>.instance.EmojiData.Count);
        UICamera.Notify(View(social, Chat + "Emoji/Panel/Grid/B05"), "OnClick", null);
        UICamera.Notify(View(social, Chat + "Emoji/Panel/Grid/B12"), "OnClick", null);
        // Each clicked emoji appends its own tag to the input, in click order.
        Assert.Equal("[#B05][#B12]", View(social, Chat + "Input").GetComponent<UIInput>().value);
        UICamera.Notify(View(social, Chat + "Emoji/Mask"), "OnClick", null);
        Assert.False(View(social, Chat + "Emoji").activeSelf);
    }
}
