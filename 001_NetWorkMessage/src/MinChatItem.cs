/*
 * Builds one line of a chat list from an SMSData record: a channel icon, a localized line whose
 * format depends on whether the message is private and whether the local player sent it, and, for
 * voice messages, a voice icon with its duration. Init fills the labels in place and picks the
 * icon through ChannelSprite, so a reused item can be filled again.
 */
using UnityEngine;

public class MinChatItem : MonoBehaviour
{

    [SerializeField, Tooltip("频道")] private UISprite m_channel;
    [SerializeField, Tooltip("显示的聊天内容")] private UILabel m_content;
    [SerializeField]
    UnityEngine.GameObject m_voice;
    [SerializeField]
    UILabel m_voiceTime;
    [SerializeField]
    BoxCollider m_collider;
    [SerializeField]
    UILabel m_length;

    /// <summary>
    /// Height of the content label, so a list can place the next item below this one.
    /// </summary>
    public int height
    {
        get { return m_content.height; }
    }

    /// <summary>
    ///  初始化数据
    /// </summary>
    public void Init(SMSData data)
    {
        // A null record leaves the item showing whatever it held before.
        if (data == null)
        {
            return;

        }

        m_channel.spriteName = ChannelSprite(data.channel);
        // Private lines name the other party: the receiver when the local player sent it, the
        // sender otherwise. Other channels name the sender only when it is someone else.
        if (data.channel == CommonEnum.ChatChannel_Type.Private)
        {
            if (data.self)
            {
                m_content.text = string.Format(Helpers.Language(10010), data.recver, SingleInstance.SingleInstance<Helpers>.instance.ChatText(data.text));
            }
            else
            {
                m_content.text = string.Format(Helpers.Language(10011), data.name, SingleInstance.SingleInstance<Helpers>.instance.ChatText(data.text));
            }

        }
        else if (data.self)
        {
            m_content.text = string.Format(Helpers.Language(10014), SingleInstance.SingleInstance<Helpers>.instance.ChatText(data.text));
        }
        else
        {
            m_content.text = string.Format(Helpers.Language(10009), data.name, SingleInstance.SingleInstance<Helpers>.instance.ChatText(data.text));
        }

        // Voice messages hide their text by filling the same format again with empty content,
        // leaving only the prefix.
        if (data.voice)
        {
            string tempText = string.Empty;
            if (data.channel == CommonEnum.ChatChannel_Type.Private)
            {
                if (data.self)
                {
                    m_content.text = string.Format(Helpers.Language(10010), data.recver, tempText);
                }
                else
                {
                    m_content.text = string.Format(Helpers.Language(10011), data.name, tempText);
                }

            }
            else if (data.self)
            {
                m_content.text = string.Format(Helpers.Language(10014), tempText);
            }
            else
            {
                m_content.text = string.Format(Helpers.Language(10009), data.name, tempText);
            }
            // The prefix goes into a measuring label so its rendered width places the voice icon
            // right after it, e.g. a 120-pixel prefix puts the icon at x = 120.
            m_length.text = m_content.text;
            m_voice.transform.localPosition = Vector3.right * m_length.width;
            // The voice text is comma-separated, and only a three-part record yields a duration:
            // the third part is shown as seconds, e.g. "a,b,7" gives "7s". Any other shape leaves
            // the previous time.
            string[] tempValue = data.text.Split(',');
            if (tempValue.Length == 3)
            {
                m_voiceTime.text = string.Format("{0}s", tempValue[2]);
            }

        }
        // Runs for every record, so a reused item hides the voice icon for text messages.
        m_voice.SetActive(data.voice);
    }

    //给频道图标赋值
    private string ChannelSprite(CommonEnum.ChatChannel_Type channel)
    {
        // Channels not listed map to an empty sprite name.
        string channelSpriteStr = string.Empty;

        switch (channel)
        {
            case CommonEnum.ChatChannel_Type.Current:
                channelSpriteStr = "icon_dangqian2";
                break;
            case CommonEnum.ChatChannel_Type.Team:
                channelSpriteStr = "icon_duiwu2";
                break;
            case CommonEnum.ChatChannel_Type.Faction:
                channelSpriteStr = "icon_bangpai2";
                break;
            case CommonEnum.ChatChannel_Type.Camp:
                channelSpriteStr = "icon_zhenyingp";
                break;
            case CommonEnum.ChatChannel_Type.World:
                channelSpriteStr = "icon_shijie2";
                break;
            case CommonEnum.ChatChannel_Type.Private:
                channelSpriteStr = "icon_siliao2";
                break;
            case CommonEnum.ChatChannel_Type.System:
                channelSpriteStr = "icon_xitong2";
                break;

        }
        return channelSpriteStr;
    }

}
