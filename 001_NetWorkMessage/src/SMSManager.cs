/*
 * Keeps chat history for each channel type and for each private-chat partner, turning server chat
 * messages and local texts into SMSData entries. Each public Add checks the channel against
 * usualChannel as a bit mask and drops what it does not allow. Accepted entries go into General,
 * into the partner's history when private, and into their own channel, with UI events raised for
 * refreshing panels. Clear resets histories and selection state to their starting values.
 */
using LitJson;
using CommonEnum;
using System.Collections.Generic;
using SingleInstance;
using ProtoBuf;
using ProtoNetWorkMessage;
using UnityEngine;

/// <summary>
/// 短信管理器
/// </summary>
public class SMSManager : SingleInstance<SMSManager> {
    /// <summary>
    /// One ChannelData per channel type, created in the constructor and renewed by Clear.
    /// </summary>
    Dictionary<ChatChannel_Type, ChannelData> m_data;
    /// <summary>
    /// While this is General, every added message raises Social_Chat_Init, since the test in Add
    /// then accepts any channel.
    /// </summary>
    ChatChannel_Type m_showChannel = ChatChannel_Type.General;

    /// <summary>
    /// Stored only for other code to read and write through display, display1, point and point1;
    /// Clear sets all four to null.
    /// </summary>
    DisplayGoods m_display, m_display1;
    //当前显示道具 
    PointData m_pointData, m_pointData1; //当前坐标

    /// <summary>
    /// 短信管理器
    /// </summary>
    public SMSManager() {
        // Holds nine entries; data and the private Add index this map directly and throw
        // KeyNotFoundException for a type without an entry, while Get returns null instead.
        m_data = new Dictionary<ChatChannel_Type, ChannelData>();
        m_data.Add(ChatChannel_Type.Anchor, new ChannelData(ChatChannel_Type.Anchor));
        m_data.Add(ChatChannel_Type.Command, new ChannelData(ChatChannel_Type.Command));
        m_data.Add(ChatChannel_Type.Current, new ChannelData(ChatChannel_Type.Current));
        m_data.Add(ChatChannel_Type.Faction, new ChannelData(ChatChannel_Type.Faction));
        m_data.Add(ChatChannel_Type.General, new ChannelData(ChatChannel_Type.General));
        m_data.Add(ChatChannel_Type.Private, new ChannelData(ChatChannel_Type.Private));
        m_data.Add(ChatChannel_Type.System, new ChannelData(ChatChannel_Type.System));
        m_data.Add(ChatChannel_Type.Team, new ChannelData(ChatChannel_Type.Team));
        m_data.Add(ChatChannel_Type.World, new ChannelData(ChatChannel_Type.World));

        m_privateData = new Dictionary<string, ChannelData>();
    }

    /// <summary>
    /// 显示频道
    /// </summary>
    public ChatChannel_Type showChannel {
        get {
            return m_showChannel;
        }
        set {
            m_showChannel = value;
        }
    }

    /// <summary>
    /// 发送频道
    /// </summary>
    public ChatChannel_Type sendChannel {
        // Reads and writes the same field as showChannel, so changing the send channel also
        // changes the displayed one.
        get {
            return m_showChannel;
        }
        set {
            m_showChannel = value;
        }
    }

    /// <summary>
    /// 显示对象
    /// </summary>
    public DisplayGoods display {
        get {
            return m_display;
        }
        set {
            m_display = value;
        }
    }

    /// <summary>
    /// 显示对象
    /// </summary>
    public DisplayGoods display1 {
        get {
            return m_display1;
        }
        set {
            m_display1 = value;
        }
    }

    /// <summary>
    /// 坐标数据
    /// </summary>
    public PointData point {
        get {
            return m_pointData;
        }
        set {
            m_pointData = value;
        }
    }

    /// <summary>
    /// 坐标数据
    /// </summary>
    public PointData point1 {
        get {
            return m_pointData1;
        }
        set {
            m_pointData1 = value;
        }
    }

    /// <summary>
    /// 数据
    /// </summary>
    public ChannelData data {
        get {
            return m_data[m_showChannel];
        }
    }

    /// <summary>
    /// 列表
    /// </summary>
    public Dictionary<ChatChannel_Type, ChannelData> list {
        get {
            return m_data;
        }
    }

    //===================================================================================
    ChatChannel_Type m_usualChannel = (ChatChannel_Type)127;

    /// <summary>
    /// 有效通常频道
    /// </summary>
    public ChatChannel_Type usualChannel {
        // Every public Add uses this as its allow mask, so a channel whose bits are not all set
        // here is dropped before any event is raised.
        get {
            return m_usualChannel;
        }
        set {
            m_usualChannel = value;
        }
    }

    ChatChannel_Type m_voiceChannel = (ChatChannel_Type)382;

    /// <summary>
    /// 语音播放频道
    /// </summary>
    public ChatChannel_Type voiceChannel {
        get {
            return m_voiceChannel;
        }
        set {
            m_voiceChannel = value;
        }
    }

    //===================================================================================
    Dictionary<string, ChannelData> m_privateData;

    /// <summary>
    /// 私聊数据
    /// </summary>
    public Dictionary<string, ChannelData> privateData {
        get {
            return m_privateData;
        }
    }

    /// <summary>
    /// 检查是否容许此类型频道
    /// </summary>
    bool Allow(ChatChannel_Type allow, ChatChannel_Type channel) {
        // True when every bit of channel is also set in allow: with allow 0b0110, channel 0b0100
        // passes and 0b1000 fails, and a channel of 0 always passes.
        return (channel & allow) == channel;
    }

    /// <summary>
    /// 增加数据
    /// </summary>
    void Add(SMSData data) {
        //显示一条小喇叭
        SingleInstance<UIEventManager>.instance.OnEvent<SMSData>(UIEventEnum.Social_Chat_MinChat, data);

        //显示在总的聊天信息框里
        ChannelData channel = m_data[ChatChannel_Type.General];
        // Every accepted message goes into the General history before any channel-specific
        // storage.
        channel.Add(data);

        //处理单对单聊天
        if (data.channel == ChatChannel_Type.Private) {
            // The partner is the receiver for one's own messages and the sender otherwise, so both
            // sides of a conversation share one history key.
            string userName = data.self ? data.recver : data.name;
            if (!m_privateData.ContainsKey(userName)) {
                m_privateData.Add(userName, new ChannelData(ChatChannel_Type.Private));
            }
            if (!SingleInstance<FriendManager>.instance.recent.ContainsKey(userName)) {
                // A partner seen for the first time is added to FriendManager.recent as an offline
                // Recent entry built from the message's id, career and level.
                FriendData friend = new FriendData(data.id, data.career, userName, data.level, 0, Online_State_Type.Offline, Friend_Option_Type.Recent);
                SingleInstance<FriendManager>.instance.recent.Add(userName, friend);
            }

            ChannelData user = m_privateData[userName];
            user.Add(data);
            //单对单好友聊天
            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.Social_Chat_Private_Reminder, userName);

            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Social_Chat_Private_Init);

            SingleInstance<UIEventManager>.instance.OnEvent<string>(UIEventEnum.Social_Chat_Private_New, data.recver);
        }

        //显示在频道内
        ChannelData key = m_data[data.channel];
        // A message also lands in its own channel, so a private message from another player ends
        // up in General, that player's history and the Private channel.
        key.Add(data);



        SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Social_Chat_Reminder);

        if (data.channel == m_showChannel || m_showChannel == ChatChannel_Type.General) {
            SingleInstance<UIEventManager>.instance.OnEvent(UIEventEnum.Social_Chat_Init);
        }

    }

    /// <summary>
    /// 增加数据
    /// </summary>
    public void Add(gs2c_chat msg) {
        ChatChannel_Type msg_channel = (ChatChannel_Type)msg.channel_id;

        if (Allow(m_usualChannel, msg_channel)) {
            bool flag = msg.sender_name == MonoSingleInstanceNoCreate<MainCharacter>.instance.m_control.Info.m_name;

            SMSData data = new SMSData(msg_channel, msg.vip, msg.sender_id, msg.sender_name, (Career_Type)msg.career, msg.level, msg.msg, flag, msg.voice == 1);
            // pos_y goes to posZ. SMSData stores these raw and divides by 100000 when read, so a
            // pos_x of 250000 reads back as 2.5.
            data.posX = msg.pos_x;
            data.posZ = msg.pos_y;
            data.posIndex = msg.pos_index;
            Add(data);
        }
    }

    /// <summary>
    /// 增加数据
    /// </summary>
    public void AddOutSMS(ChatChannel_Type channel, string text) {

        if (Allow(m_usualChannel, channel)) {

            // Added with zero vip, id and level, an empty name and Career_Type.Master, so the
            // entry carries no sender details.
            SMSData data = new SMSData(channel, 0, 0L, string.Empty, Career_Type.Master, 0, text);
            data.posX = 0;
            data.posZ = 0;
            data.posIndex = 0;
            Add(data);
        }
    }

    /// <summary>
    /// 增加数据
    /// </summary>
    public void Add(ChatChannel_Type channel, string text) {
        if (Allow(m_usualChannel, channel)) {

            SMSData data = new SMSData(channel, text);
            Add(data);
        }
    }

    /// <summary>
    /// 增加数据
    /// </summary>
    public void Add(gs2c_chat_private_to_sender msg) {

        if (Allow(m_usualChannel, ChatChannel_Type.Private)) {
            // Built from the local player's info with self true, so Add files it under
            // msg.recver_name as the partner.
            SMSData data = new SMSData(ChatChannel_Type.Private, Helpers.playerInfo.VipLevel, Helpers.playerInfo.m_ID, Helpers.playerInfo.m_name, msg.recver_name, (Career_Type)Helpers.playerInfo.m_career, Helpers.level, msg.msg, true, msg.voice == 1);
            data.posX = msg.pos_x;
            data.posZ = msg.pos_y;
            data.posIndex = msg.pos_index;
            Add(data);
        }
    }

    /// <summary>
    /// 增加数据
    /// </summary>
    public void Add(gs2c_chat_private_to_recver msg) {

        if (Allow(m_usualChannel, ChatChannel_Type.Private)) {
            // Built with self false and the local player's name as receiver, so Add files it under
            // the sender's name.
            SMSData data = new SMSData(ChatChannel_Type.Private, msg.vip, msg.sender_id, msg.sender_name, Helpers.playerInfo.m_name, (Career_Type)msg.career, msg.level, msg.msg, false, msg.voice == 1);
            data.posX = msg.pos_x;
            data.posZ = msg.pos_y;
            data.posIndex = msg.pos_index;
            Add(data);
        }
    }

    /// <summary>
    /// 获取频道数据
    /// </summary>
    public ChannelData Get(ChatChannel_Type channelType) {
        return !m_data.ContainsKey(channelType) ? null : m_data[channelType];
    }

    /// <summary>
    /// 清理
    /// </summary>
    public void Clear() {
        // This replaces each per-channel entry with an empty one, so Get still returns an entry
        // for every type.
        foreach (ChatChannel_Type type in new List<ChatChannel_Type>(m_data.Keys)) {
            // The keys were copied into a list first, so the dictionary is not being enumerated
            // while its entries are reassigned.
            m_data[type] = new ChannelData(type);
        }
        m_privateData.Clear();

        m_showChannel = ChatChannel_Type.General;
        m_display = null;
        m_display1 = null;
        m_pointData = null;
        m_pointData1 = null;

        // Restores the same mask and voice values the fields start with.
        m_usualChannel = (ChatChannel_Type)127;

        m_voiceChannel = (ChatChannel_Type)382;

    }


}
