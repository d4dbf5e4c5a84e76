using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The social panel: the chat tab, listing the shown channel's messages, where an item or an emoji
/// can be put into the message being written, and the friend tab.
/// </summary>
public class UISocialSystem : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UISocialSystem";

    private SocialSystem_Type m_type = SocialSystem_Type.Chat;
    private Item m_insertItem;
    private Transform m_view;
    private List<MinChatItem> m_chatItems;

    void Start()
    {
        name = Name;
        InitResource(Name, InitResourceOver);
    }

    void InitResourceOver(bool state)
    {
        if (!state)
            return;
        m_view = transform.FindChild(Name + "(Clone)");
        UIEventListener.Get(m_view.Find("CloseBtn").gameObject).onClick = Close;
        UIEventListener.Get(m_view.Find("Chat/EmojiBtn").gameObject).onClick = ShowEmoji;
        m_view.Find("Chat/Emoji").GetComponent<UIEmojiPanel>().SetAction(InsertEmoji);
        m_chatItems = new List<MinChatItem> { m_view.Find("Chat/Messages/Item").GetComponent<MinChatItem>() };
        UIEventManager.instance.AddEvent(UIEventEnum.Social_Chat_Init, ChatInit);
        ChatInit();
        Ref();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        UIEventManager.instance.RemoveEvent(UIEventEnum.Social_Chat_Init, ChatInit);
    }

    /// <summary>
    /// The shown channel's messages, oldest first.
    /// </summary>
    void ChatInit()
    {
        List<SMSData> list = SingleInstance<SMSManager>.instance.data.list;
        Helpers.Constitute(ref m_chatItems, list.Count, m_view.Find("Chat/Messages").GetComponent<UIGrid>());
        for (int i = 0; i < m_chatItems.Count; i++)
        {
            m_chatItems[i].gameObject.SetActive(i < list.Count);
            if (i < list.Count)
            {
                m_chatItems[i].Init(list[i]);
            }
        }
    }

    /// <summary>
    /// The emoji panel opens over the chat; its mask closes it.
    /// </summary>
    void ShowEmoji(GameObject sender)
    {
        m_view.Find("Chat/Emoji").gameObject.SetActive(true);
    }

    /// <summary>
    /// The chosen emoji's tag ("[#B05]") goes into the message being written.
    /// </summary>
    void InsertEmoji(string tag)
    {
        m_view.Find("Chat/Input").GetComponent<UIInput>().value += tag;
    }

    /// <summary>
    /// The tab shown next.
    /// </summary>
    public void WillShow(SocialSystem_Type type)
    {
        m_type = type;
        Ref();
    }

    /// <summary>
    /// Puts the item's name, in its quality colour, into the chat input.
    /// </summary>
    public void SetInsertItem(Item item)
    {
        m_insertItem = item;
        Ref();
    }

    private void Ref()
    {
        if (m_view == null)
            return;
        m_view.Find("Chat").gameObject.SetActive(m_type == SocialSystem_Type.Chat);
        FriendSystem friend = m_view.Find("Friend").GetComponent<FriendSystem>();
        if (m_type == SocialSystem_Type.Friend)
            friend.Show();
        else
            friend.Hide();
        if (m_insertItem != null)
        {
            UIInput input = m_view.Find("Chat/Input").GetComponent<UIInput>();
            input.value += "[" + SingleInstance<Helpers>.instance.GetStringByQuality(m_insertItem.Name, m_insertItem.Quality) + "]";
            m_insertItem = null;
        }
    }

    void Close(GameObject sender)
    {
        SingleInstance<UIManager>.instance.CloseUI<UISocialSystem>(PanelShowStyle.Nomal);
    }
}
