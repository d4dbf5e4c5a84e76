/*
 * Declares protobuf-net contracts for friend data. gs2c_friend_list holds three repeated lists:
 * two of friend_info and one of army_info. gs2c_friend_update and gs2c_army_update each carry a
 * player_id along with level, fight, camp_id and online. c2gs_add_friend_by_name, c2gs_del_friend
 * and c2gs_invite_team each carry a single key, and c2gs_friend_list carries no fields at all.
 * player_id is a long throughout, so ids beyond the int range fit. Every type keeps unknown fields
 * through IExtensible and contains no logic of its own.
 */
namespace ProtoNetWorkMessage
{
  /// <summary>
  /// This type has no members, so an instance writes zero bytes unless its extension store holds
  /// unknown fields read earlier.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_friend_list")]
  public class c2gs_friend_list : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stays null until protobuf-net requests it with createIfMissing true, for instance on meeting
    /// a tag this empty contract does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_friend_list")]
  public class gs2c_friend_list : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Three independent lists under tags 1, 2 and 3. friend_list and apply_list share the
    /// friend_info type, so only the tag tells which list a row belongs to.
    /// </summary>
    private readonly global::System.Collections.Generic.List<friend_info> _friend_list = new global::System.Collections.Generic.List<friend_info>();
    private readonly global::System.Collections.Generic.List<friend_info> _apply_list = new global::System.Collections.Generic.List<friend_info>();
    private readonly global::System.Collections.Generic.List<army_info> _army_list = new global::System.Collections.Generic.List<army_info>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Each list starts empty and has no setter. A reply with no entries decodes to three empty
    /// lists, never null, so callers can iterate without a null check.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"friend_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<friend_info> friend_list
    {
      get { return _friend_list; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"apply_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<friend_info> apply_list
    {
      get { return _apply_list; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"army_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<army_info> army_list
    {
      get { return _army_list; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A player summary: a long player_id at tag 1, an optional name at tag 2 and six required ints
  /// at tags 3 to 8.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"friend_info")]
  public class friend_info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Encoded as a varint. An id of 300 becomes the tag byte 0x08 followed by the bytes 0xAC 0x02
    /// (low seven bits with the continuation bit set, then 300 &gt;&gt; 7 = 2).
    /// </summary>
    private long _player_id;
    /// <summary>
    /// Starts as the empty string, so a message lacking tag 2 reads back as "" rather than null.
    /// </summary>
    private string _name = "";
    private int _level;
    private int _career;
    private int _sex;
    private int _fight;
    private int _camp_id;
    private int _online;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    /// <summary>
    /// Optional with DefaultValue(""), so protobuf-net omits the field when name equals "". An
    /// empty name and an absent one therefore look the same on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int career
    {
      get { return _career; }
      set { _career = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fight
    {
      get { return _fight; }
      set { _fight = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }

    /// <summary>
    /// online is a plain int, not a bool, so whatever value the sender puts here is carried
    /// unchanged. It is required, so 0 is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int online
    {
      get { return _online; }
      set { _online = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same eight fields, tags and defaults as friend_info, so the bytes of either decode
  /// into the other. The army_list of gs2c_friend_list uses this type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"army_info")]
  public class army_info : global::ProtoBuf.IExtensible
  {
    private long _player_id;
    private string _name = "";
    private int _level;
    private int _career;
    private int _sex;
    private int _fight;
    private int _camp_id;
    private int _online;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int career
    {
      get { return _career; }
      set { _career = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fight
    {
      get { return _fight; }
      set { _fight = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int online
    {
      get { return _online; }
      set { _online = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a subset of friend_info's fields, without name, career or sex. Its tags are renumbered
  /// 1 to 5, so level sits at 2 here but at 3 in friend_info. The two layouts cannot be decoded as
  /// each other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_friend_update")]
  public class gs2c_friend_update : global::ProtoBuf.IExtensible
  {
    private long _player_id;
    private int _level;
    private int _fight;
    private int _camp_id;
    private int _online;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fight
    {
      get { return _fight; }
      set { _fight = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int online
    {
      get { return _online; }
      set { _online = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Matches gs2c_friend_update field for field, tags 1 to 5 included. A payload of one can be read
  /// as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_army_update")]
  public class gs2c_army_update : global::ProtoBuf.IExtensible
  {
    private long _player_id;
    private int _level;
    private int _fight;
    private int _camp_id;
    private int _online;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fight
    {
      get { return _fight; }
      set { _fight = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int online
    {
      get { return _online; }
      set { _online = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The only key is an optional string, written as UTF-8 with a length prefix. An empty name
  /// writes nothing, and "abc" takes 5 bytes: tag 0x0A, length 3, then the three characters.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_add_friend_by_name")]
  public class c2gs_add_friend_by_name : global::ProtoBuf.IExtensible
  {
    private string _name = "";
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Identifies the target only by its long player_id. The field is required, so an id of 0 is
  /// still written as two bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_del_friend")]
  public class c2gs_del_friend : global::ProtoBuf.IExtensible
  {
    private long _player_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Uses an auto-property instead of a named backing field. protobuf-net reads the attribute on
  /// the property, so the wire layout matches c2gs_del_friend exactly: tag 1 as a long, starting at
  /// 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_invite_team")]
  public class c2gs_invite_team : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id { get; set; }

    /// <summary>
    /// Follows the same lazy pattern as every type here: the extension store exists only after
    /// protobuf-net asks with createIfMissing true.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
}
