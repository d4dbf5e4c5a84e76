using UnityEngine;
using CommonEnum;

/// <summary>
/// 短信函数
/// </summary>
public class SMSData {
    ChatChannel_Type m_channel;
    Career_Type m_career;

    int m_level;
    bool m_self;
    bool m_voice;
    /// <summary>
    /// Unlike the other fields, this flag and the position fields below can change after
    /// construction.
    /// </summary>
    bool m_yetPlay;
    float m_pos_x, m_pos_z;
    int m_pos_index;

    int m_vip;
    long m_id;
    string m_name;
    string m_recver;
    string m_text;


    /// <summary>
    /// 聊天数据
    /// </summary>
    /// <param name="channel">频道</param>
    /// <param name="self">发送者是否是自己</param>
    /// <param name="vip">VIP</param>
    /// <param name="id">ID</param>
    /// <param name="name">名称</param>
    /// <param name="career">职业</param>
    /// <param name="level">等级</param>
    /// <param name="text">文本</param>
    public SMSData(ChatChannel_Type channel, int vip, long id, string name, Career_Type career, int level, string text, bool self = false, bool voice = false) {
        m_channel = channel;
        m_vip = vip;
        m_id = id;

        m_name = name;
        m_career = career;
        m_level = level;
        m_text = text;
        m_self = self;
        m_voice = voice;
    }

    /// <summary>
    /// 聊天数据
    /// </summary>
    /// <param name="channel">频道</param>
    /// <param name="self">发送者是否是自己</param>
    /// <param name="vip">VIP</param>
    /// <param name="id">ID</param>
    /// <param name="name">名称</param>
    /// <param name="career">职业</param>
    /// <param name="level">等级</param>
    /// <param name="text">文本</param>
    public SMSData(ChatChannel_Type channel, int vip, long id, string name, string recver, Career_Type career, int level, string text, bool self = false, bool voice = false) {
        // Only this constructor sets the receiver. The other two leave recver null.
        m_channel = channel;
        m_vip = vip;
        m_id = id;
        m_name = name;
        m_recver = recver;
        m_career = career;
        m_level = level;
        m_text = text;
        m_self = self;
        m_voice = voice;
    }

    /// <summary>
    /// 系统消息
    /// </summary>
    public SMSData(ChatChannel_Type channel, string text, bool self = false, bool voice = false) {
        // This is a message with no sender: id, vip and level are zero, the name is empty and
        // career is the enum default.
        m_channel = channel;
        m_vip = 0;
        m_id = 0L;
        m_name = string.Empty;
        m_career = default(Career_Type);
        m_level = 0;
        m_text = text;
        m_self = self;
        m_voice = voice;
    }

    /// <summary>
    /// 得到频道字段
    /// </summary>
    public ChatChannel_Type channel {
        get {
            return m_channel;
        }
    }

    /// <summary>
    /// 得到VIP等级
    /// </summary>
    public int vip {
        get {
            return m_vip;
        }
    }

    /// <summary>
    /// 得到ID
    /// </summary>
    public long id {
        get {
            return m_id;
        }
    }

    /// <summary>
    /// 得到名称
    /// </summary>
    public string name {
        get {
            return m_name;
        }
    }

    /// <summary>
    /// 得到收话人
    /// </summary>
    public string recver {
        get {
            return m_recver;
        }
    }


    /// <summary>
    /// 得到职业
    /// </summary>
    public Career_Type career {
        get {
            return m_career;
        }
    }

    /// <summary>
    /// 得到等级
    /// </summary>
    public int level {
        get {
            return m_level;
        }
    }

    /// <summary>
    /// 得到文本
    /// </summary>
    public string text {
        get {
            return m_text;
        }
    }

    /// <summary>
    /// 是否是自己
    /// </summary>
    public bool self {
        get {
            return m_self;
        }
    }

    /// <summary>
    /// 是否是语音
    /// </summary>
    public bool voice {
        get {
            return m_voice;
        }
    }

    /// <summary>
    /// 是否已经播放
    /// </summary>
    public bool yetPlay {
        get {
            return m_yetPlay;
        }
        set {
            m_yetPlay = value;
        }
    }

    /// <summary>
    /// x坐标
    /// </summary>
    public float posX {
        get {
            // The setter stores the raw value and the getter scales it down, so assigning 1234567
            // reads back as 12.34567. Reading and then re-assigning shrinks the value again.
            return m_pos_x / 100000;
        }
        set {
            m_pos_x = value;
        }
    }

    /// <summary>
    /// z坐标
    /// </summary>
    public float posZ {
        get {
            return m_pos_z / 100000;
        }
        set {
            m_pos_z = value;
        }
    }

    /// <summary>
    /// 场景ID
    /// </summary>
    public int posIndex {
        // Unlike posX and posZ, the scene index is stored and returned unscaled.
        get {
            return m_pos_index;
        }
        set {
            m_pos_index = value;
        }
    }
}
