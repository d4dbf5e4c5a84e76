using UnityEngine;

/// <summary>
/// The social panel: the chat tab, where an item or an emoji can be put into the message being
/// written, and the friend tab.
/// </summary>
public class UISocialSystem : UIPanelBase<UIPanelControl, UIDataInfoBase>
{
    private const string Name = "UISocialSystem";

    private SocialSystem_Type m_type = SocialSystem_Type.Chat;
    private Item m_insertItem;
    private Transform m_view;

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
        Ref();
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
        m_view.Find("Friend").gameObject.SetActive(m_type == SocialSystem_Type.Friend);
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
