/*
 * Runs the bottom-left chat widget. It shows a short scrolling list of the latest chat messages
 * and red-dot reminders for chat channels and for friends. Events from UIEventManager drive it:
 * new messages go to MinChatRefresh, and the reminder events re-check SMSManager and
 * FriendManager. The buttons open the social system on its chat or friend tab, or call the SDK
 * help entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SingleInstance;
using Common.Net;

public class MinChat : MonoBehaviour
{
    [Tooltip("弹出聊天按钮对象")]
    [SerializeField]
    private GameObject m_popChat;

    [SerializeField]
    private GameObject m_reminder;
    [SerializeField]
    private GameObject m_reminderFriend;
    [SerializeField]
    private UILabel m_text;

    [Tooltip("使用到的Item数组")]
    [SerializeField]
    private MinChatItem[] m_array;
    [SerializeField]
    private float m_OffsetY;
    [SerializeField]
    private float m_height;

    private TimeTask m_hornTimeTask;

    /// <summary>
    /// Social_Reminder and FriendReminder share one handler, as do the two chat reminder events.
    /// </summary>
    void Awake()
    {
        UIEventManager.instance.AddEvent<SMSData>(UIEventEnum.Social_Chat_MinChat, MinChatRefresh);

        UIEventManager.instance.AddEvent(UIEventEnum.FriendReminder, ValidateReminder);
        UIEventManager.instance.AddEvent<string>(UIEventEnum.Social_Chat_Private_Reminder, PrivateReminder);

        UIEventManager.instance.AddEvent(UIEventEnum.Social_Reminder, ValidateReminder);

        UIEventManager.instance.AddEvent(UIEventEnum.Social_Chat_Reminder, Reminder);
        UIEventManager.instance.AddEvent(UIEventEnum.Social_Chat_Reminder_1, Reminder);
    }

    void Start()
    {
        MonoSingleInstanceDontDestroy<UIRootInstrance>.instance.JoinPanel(gameObject, UIAnchorEnum.BottomLeft);

        for (int i = 0; i < m_array.Length; i++)
        {
            m_array[i].gameObject.SetActive(false);
        }

        // Evaluates both red dots once at startup, so unread state that existed before this widget
        // loaded is shown.
        Reminder();
        ValidateReminder();

        m_text.text = Helpers.Language(80072);
    }

    void OnDestroy()
    {
        UIEventManager.instance.RemoveEvent<SMSData>(UIEventEnum.Social_Chat_MinChat, MinChatRefresh);

        UIEventManager.instance.RemoveEvent(UIEventEnum.FriendReminder, ValidateReminder);
        UIEventManager.instance.RemoveEvent<string>(UIEventEnum.Social_Chat_Private_Reminder, PrivateReminder);
        UIEventManager.instance.RemoveEvent(UIEventEnum.Social_Reminder, ValidateReminder);

        UIEventManager.instance.RemoveEvent(UIEventEnum.Social_Chat_Reminder, Reminder);
        UIEventManager.instance.RemoveEvent(UIEventEnum.Social_Chat_Reminder_1, Reminder);
    }

    /// <summary>
    /// The friend dot is on if a new validation exists, or if any recent contact has a private
    /// channel with a new message. The loop stops at the first such contact.
    /// </summary>
    void ValidateReminder()
    {
        bool red = FriendManager.instance.isExistNewValidate;
        if (!red)
        {
            foreach(var e in FriendManager.instance.recent)
            {
                if(SMSManager.instance.privateData.ContainsKey(e.Key))
                {
                    ChannelData data = SMSManager.instance.privateData[e.Key];
                    red = data.isNew;
                }

                if (red) break;
            }
        }

        m_reminderFriend.SetActive(red);
    }

    /// <summary>
    /// The string argument is ignored; any private message just re-checks the friend dot.
    /// </summary>
    void PrivateReminder(string value)
    {
        ValidateReminder();
    }

    /// <summary>
    /// The chat dot is on if the World, Current, Team or Faction channel has new messages. Channels
    /// missing from SMSManager count as read.
    /// </summary>
    void Reminder()
    {
        bool red = false;
        ChannelData channelData = SMSManager.instance.Get(CommonEnum.ChatChannel_Type.World);
        if (!red &&  channelData != null)
        {
            red = channelData.isNew;
        }

        channelData = SMSManager.instance.Get(CommonEnum.ChatChannel_Type.Current);
        if (!red && channelData != null)
        {
            red = channelData.isNew;
        }

        channelData = SMSManager.instance.Get(CommonEnum.ChatChannel_Type.Team);
        if (!red && channelData != null)
        {
            red = channelData.isNew;
        }
        channelData = SMSManager.instance.Get(CommonEnum.ChatChannel_Type.Faction);
        if (!red && channelData != null)
        {
            red = channelData.isNew;
        }
        m_reminder.SetActive(red);
    }

    public void ChatOnClick()
    {
        //弹出聊天界面
        SingleInstance<UIManager>.instance.OpenUI<UISocialSystem>(PanelShowStyle.Nomal).WillShow(SocialSystem_Type.Chat);
    }

    public void FrientOnClick()
    {
        //弹出好友界面
        SingleInstance<UIManager>.instance.OpenUI<UISocialSystem>(PanelShowStyle.Nomal).WillShow(SocialSystem_Type.Friend);
    }

    public void KefuOnClick()
    {
        //客服
        SingleInstance.MonoSingleInstanceDontDestroy<AllSDKManager>.instance.HelpShiftBtn(string.Empty, string.Empty, string.Empty);
    }


    /// <summary>
    /// Holds at most as many messages as there are item slots, oldest first.
    /// </summary>
    List<SMSData> m_minChat = new List<SMSData>();
    void MinChatRefresh(SMSData data)
    {
        if(data != null)
        {
            // Appends the message and drops the oldest once the list is longer than the slots.
            // With 3 slots, a fourth message removes the first.
            m_minChat.Add(data);
            if(m_minChat.Count > m_array.Length)
            {
                m_minChat.RemoveAt(0);
            }

            float scrollHeight = 0.0f;
            float allOffsetY = 0;
            MinChatItem last = null;
            for (int i = 0; i < m_array.Length; i++)
            {
                if (i < m_minChat.Count )
                {
                    m_array[i].Init(m_minChat[i]);
                    m_array[i].gameObject.SetActive(true);
                    if (last == null)
                    {
                        m_array[i].transform.localPosition = Vector3.zero;
                    }
                    else
                    {
                        // Each shown item sits below the previous one by that item's height plus
                        // m_OffsetY.
                        m_array[i].transform.localPosition = last.transform.localPosition + Vector3.down * (last.height + m_OffsetY);
                        allOffsetY += m_OffsetY;
                    }
                    last = m_array[i];
                    // The total counts item heights only, not the gaps between them.
                    scrollHeight += m_array[i].height;
                }
                else
                {
                    m_array[i].gameObject.SetActive(false);
                }
            }

            // If the items are taller than m_height, the parent is moved up by the excess so the
            // newest lines stay in view. For example, heights 30, 40 and 50 with m_height 100 move
            // it up 20. Otherwise it is set to Vector3.one.
            m_array[0].transform.parent.localPosition = scrollHeight > m_height ? Vector3.up * (scrollHeight - m_height) : Vector3.one;
        }
    }
}
