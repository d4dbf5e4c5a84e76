/*
 * Defines the protobuf-net contracts for chat, private chat, system notices, rescue notices,
 * announcements and a comment link result. Each class only holds data: one backing field per
 * property, plus the IExtensible hook. The ProtoMember tag number and DataFormat on each property
 * decide the bytes on the wire; property and contract names never appear in the encoded output.
 * gs2c_chat_system and gs2c_announcement hold repeated sub-messages of chat_system and
 * announcement_info. Every class keeps an extensionObject where protobuf-net stores fields it has
 * no member for, so those fields survive a decode followed by a re-encode.
 */
namespace ProtoNetWorkMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_chat")]
  public class gs2c_chat : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing store for the required tag-1 varint: a value of 300 goes out as 08 AC 02, where 08
    /// is (1 &lt;&lt; 3) | 0 and AC 02 is 300 split into 7-bit groups, low group first.
    /// </summary>
    private int _channel_id;
    /// <summary>
    /// Starts as "", which matches the DefaultValue on sender_name, so a new instance writes
    /// nothing for tag 2, and a reader that never sees tag 2 gets "" rather than null.
    /// </summary>
    private string _sender_name = "";
    private int _vip;
    private long _sender_id;
    private int _career;
    private int _level;
    private string _msg = "";
    private int _voice;
    private int _pos_x;
    private int _pos_y;
    private int _pos_index;
    /// <summary>
    /// Holds fields found while decoding that this class has no member for; it is created lazily
    /// through GetExtensionObject, and its contents are written back out when the instance is
    /// serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// IsRequired = true makes protobuf-net write this field even when it is 0, so every encoded
    /// gs2c_chat carries tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int channel_id
    {
      get { return _channel_id; }
      set { _channel_id = value; }
    }

    /// <summary>
    /// Not required and defaulting to "", so it is left out of the output whenever it equals "" or
    /// is null; otherwise it is written as length-prefixed UTF-8, e.g. "abc" becomes 12 03 61 62
    /// 63.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sender_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sender_name
    {
      get { return _sender_name; }
      set { _sender_name = value; }
    }

    /// <summary>
    /// TwosComplement writes negative ints as full 64-bit varints: vip = -1 costs the tag byte 18
    /// plus ten bytes, FF repeated nine times then 01, while values 0 to 127 take one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip
    {
      get { return _vip; }
      set { _vip = value; }
    }

    /// <summary>
    /// The long still uses wire type 0 (varint): each 7 bits of magnitude adds a byte, so small ids
    /// stay short and any negative id takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"sender_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long sender_id
    {
      get { return _sender_id; }
      set { _sender_id = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int career
    {
      get { return _career; }
      set { _career = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Same optional-string rule as sender_name, on tag byte (7 &lt;&lt; 3) | 2 = 3A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }

    /// <summary>
    /// Required like every int member here, so voice = 0 is still sent as 40 00, and a reader gets
    /// tag 8 in anything this class writes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"voice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int voice
    {
      get { return _voice; }
      set { _voice = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    /// <summary>
    /// Tags 1 to 15 fit in a single tag byte, so tag 11 encodes as the one byte 58; a new member
    /// numbered above 15 would need two tag bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"pos_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_index
    {
      get { return _pos_index; }
      set { _pos_index = value; }
    }

    /// <summary>
    /// Explicit interface implementation, reachable only through IExtensible. It passes the backing
    /// field by ref so that Extensible.GetExtensionObject can allocate and store the extension on
    /// the first call with createIfMissing true; otherwise it returns what the field already holds.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has nearly the same members as gs2c_chat but with its own numbering: vip is tag 1 here and tag
  /// 3 there, and sender_name is tag 3 here and tag 2 there. Bytes from one type therefore do not
  /// decode correctly as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_chat_private_to_recver")]
  public class gs2c_chat_private_to_recver : global::ProtoBuf.IExtensible
  {
    private int _vip;
    private long _sender_id;
    private string _sender_name = "";
    private int _career;
    private int _level;
    private string _msg = "";
    private int _voice;
    private int _pos_x;
    private int _pos_y;
    private int _pos_index;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip
    {
      get { return _vip; }
      set { _vip = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sender_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long sender_id
    {
      get { return _sender_id; }
      set { _sender_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sender_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sender_name
    {
      get { return _sender_name; }
      set { _sender_name = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int career
    {
      get { return _career; }
      set { _career = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// msg is tag 6 here but tag 7 in gs2c_chat; as there, it is omitted when "" or null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"voice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int voice
    {
      get { return _voice; }
      set { _voice = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"pos_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_index
    {
      get { return _pos_index; }
      set { _pos_index = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no sender fields: ret_code and recver_name take tags 1 and 2, which pushes msg, voice and
  /// the pos_* members down to tags 3 to 7.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_chat_private_to_sender")]
  public class gs2c_chat_private_to_sender : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    private string _recver_name = "";
    private string _msg = "";
    private int _voice;
    private int _pos_x;
    private int _pos_y;
    private int _pos_index;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Required, so a ret_code of 0 is still written, as 08 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    /// <summary>
    /// Skipped on output when empty, so a reader cannot tell an empty recver_name from one that was
    /// never set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"recver_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string recver_name
    {
      get { return _recver_name; }
      set { _recver_name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"voice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int voice
    {
      get { return _voice; }
      set { _voice = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"pos_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_index
    {
      get { return _pos_index; }
      set { _pos_index = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// code and display_type are always written, and args may be empty. Example: code = 1,
  /// display_type = 0 and one args entry with language_id = 5 encodes in tag order as 08 01, 12 02
  /// 08 05, 18 00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_chat_system")]
  public class gs2c_chat_system : global::ProtoBuf.IExtensible
  {
    private int _code;
    /// <summary>
    /// Readonly and exposed without a setter: protobuf-net adds decoded elements to this existing
    /// list, so callers fill it with Add rather than replacing it. Decoding into an instance that
    /// already has items appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<chat_system> _args = new global::System.Collections.Generic.List<chat_system>();
    private int _display_type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int code
    {
      get { return _code; }
      set { _code = value; }
    }

    /// <summary>
    /// A repeated sub-message: each chat_system element is written as its own tag-2 record (tag
    /// byte 12) followed by its encoded length, in list order. An empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"args", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<chat_system> args
    {
      get { return _args; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"display_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int display_type
    {
      get { return _display_type; }
      set { _display_type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"chat_system")]
  public class chat_system : global::ProtoBuf.IExtensible
  {
    private int _language_id;
    private string _common_str = "";
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// language_id is always written and common_str only when non-empty, so an element with
    /// language_id = 5 and common_str "" is just 08 05.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"language_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int language_id
    {
      get { return _language_id; }
      set { _language_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"common_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string common_str
    {
      get { return _common_str; }
      set { _common_str = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two optional strings, name at tag 4 and kill_name at tag 6, sit between required ints. The
  /// ints are always written; the strings only when they differ from "".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_chat_rescue")]
  public class gs2c_chat_rescue : global::ProtoBuf.IExtensible
  {
    private int _map_data_id;
    private int _x;
    private int _y;
    private string _name = "";
    private int _line_id;
    private string _kill_name = "";
    private int _triangle_index;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_data_id
    {
      get { return _map_data_id; }
      set { _map_data_id = value; }
    }

    /// <summary>
    /// x and y are plain 32-bit varints, so each negative coordinate costs ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int line_id
    {
      get { return _line_id; }
      set { _line_id = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"kill_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string kill_name
    {
      get { return _kill_name; }
      set { _kill_name = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"triangle_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int triangle_index
    {
      get { return _triangle_index; }
      set { _triangle_index = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_announcement")]
  public class gs2c_announcement : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same append-into-the-existing-list rule as gs2c_chat_system.args; a gs2c_announcement with
    /// no entries encodes to zero bytes, and each entry otherwise becomes a tag-1 record starting
    /// 0A.
    /// </summary>
    private readonly global::System.Collections.Generic.List<announcement_info> _announcement_list = new global::System.Collections.Generic.List<announcement_info>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"announcement_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<announcement_info> announcement_list
    {
      get { return _announcement_list; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"announcement_info")]
  public class announcement_info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The three strings on tags 1 to 3 are optional, but type is required. An entry whose strings
    /// are all "" still carries type, so with type = 2 it is the two bytes 20 02.
    /// </summary>
    private string _title = "";
    private string _content_title = "";
    private string _content = "";
    private int _type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content_title
    {
      get { return _content_title; }
      set { _content_title = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_return_comment_link")]
  public class gs2c_return_comment_link : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// result is always written as tag 1; linkStr only when it is neither "" nor null.
    /// </summary>
    private int _result;
    private string _linkStr = "";
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"linkStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string linkStr
    {
      get { return _linkStr; }
      set { _linkStr = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
}
