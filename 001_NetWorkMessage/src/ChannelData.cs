using System.Collections.Generic;
using CommonEnum;

/// <summary>
/// The messages of one chat channel (or one private conversation), oldest first; isNew marks
/// messages the player has not looked at yet.
/// </summary>
public class ChannelData
{
    ChatChannel_Type m_channel;
    List<SMSData> m_list = new List<SMSData>();
    bool m_isNew;

    public ChannelData(ChatChannel_Type channel)
    {
        m_channel = channel;
    }

    public ChatChannel_Type channel
    {
        get { return m_channel; }
    }

    public List<SMSData> list
    {
        get { return m_list; }
    }

    /// <summary>
    /// Set by a new message; the chat view clears it when it shows the channel.
    /// </summary>
    public bool isNew
    {
        get { return m_isNew; }
        set { m_isNew = value; }
    }

    public void Add(SMSData data)
    {
        m_list.Add(data);
        m_isNew = true;
    }
}
