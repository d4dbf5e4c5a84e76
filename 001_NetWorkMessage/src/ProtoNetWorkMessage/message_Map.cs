/*
 * Defines the protobuf-net message contracts for map changes, movement, visibility, removal,
 * teleport, skills, transfers and line selection. Each class is a plain mutable holder with one
 * private backing field per property. Each property carries a ProtoMember attribute, and its tag
 * number, not the property name, decides what goes on the wire. Each class also implements
 * IExtensible explicitly, so fields this build does not know are kept during decoding and written
 * back on re-encoding. pos_info, affect_role and line_info appear here only as members of other
 * messages. The classes share no state: callers set properties and pass the object to the
 * serializer, or read properties after deserialization.
 */
namespace ProtoNetWorkMessage
{
  /// <summary>
  /// Serializable only lets .NET formatters handle the object and has no effect on the protobuf
  /// bytes. The ProtoContract Name is used for schema naming and is not written to the wire.
  /// Renaming this class or its properties keeps the wire format, but renumbering a tag breaks any
  /// peer that uses the current numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_change_map")]
  public class gs2c_change_map : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing fields start at zero. Because every member of this message is IsRequired, an
    /// untouched instance still serializes all three fields, so map_id 0 goes out as key 0x08
    /// followed by 0x00.
    /// </summary>
    private long _map_id;
    private int _line_id;
    private int _end_time;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// With TwosComplement, tag 1 is a plain varint with key byte (1&lt;&lt;3)|0 = 0x08. A map_id
    /// of 300 encodes as 0xAC 0x02, so the whole field takes three bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long map_id
    {
      get { return _map_id; }
      set { _map_id = value; }
    }

    /// <summary>
    /// line_id is an int while map_id is a long, so the two can hold different ranges. A line_id of
    /// 2 is written as 0x10 0x02, since the key for tag 2 is (2&lt;&lt;3)|0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int line_id
    {
      get { return _line_id; }
      set { _line_id = value; }
    }

    /// <summary>
    /// Under TwosComplement a negative int is sign-extended to 64 bits before varint encoding, so
    /// an end_time of -1 takes ten bytes plus its key. Switching this member to ZigZag would change
    /// the bytes and break peers that read the current encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }

    /// <summary>
    /// protobuf-net calls this to store or fetch unknown fields. With createIfMissing false it
    /// returns the current extension object, which may be null. With true it allocates one into
    /// extensionObject on first use. Because the implementation is explicit, it is reachable only
    /// through an IExtensible reference.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a player id, current coordinates, one optional pos_info and a long time. Only tag 5
  /// may be left out. Every other member is written even when zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_player_move")]
  public class gs2c_player_move : global::ProtoBuf.IExtensible
  {
    private long _player_id;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    /// <summary>
    /// _pos_infos starts null. protobuf-net writes nothing for a null optional member, so leaving
    /// it unset omits tag 5 entirely rather than sending an empty submessage.
    /// </summary>
    private pos_info _pos_infos;
    private long _time;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The player id is a long varint, so a positive id up to 2^63-1 needs at most nine bytes after
    /// the 0x08 key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    /// <summary>
    /// Default format on a class-typed member means a length-delimited submessage. The key is
    /// (5&lt;&lt;3)|2 = 0x2A, followed by the byte length of the encoded pos_info and then its own
    /// fields. When tag 5 is absent on decode, the property stays null, so readers must check
    /// before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pos_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pos_info pos_infos
    {
      get { return _pos_infos; }
      set { _pos_infos = value; }
    }

    /// <summary>
    /// time sits at tag 6 after the optional tag 5. The writer emits keys in tag order 1, 2, 3, 4,
    /// (5), 6, and readers accept fields in any order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a single point plus a long time. It is embedded as field 5 in gs2c_player_move,
  /// gs2c_monster_move_info and gs2c_pet_move_info, and as field 4 in c2gs_player_move.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pos_info")]
  public class pos_info : global::ProtoBuf.IExtensible
  {
    private int _x;
    private int _y;
    private int _z;
    private long _time;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Tag numbers restart at 1 because numbering is per message. x = 10 encodes as 0x08 0x0A
    /// inside the submessage bytes, and those bytes are counted in the outer length prefix.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }

    /// <summary>
    /// A long varint. With every member required, even an all-zero pos_info encodes as eight bytes,
    /// four keys each followed by 0x00, so an all-zero pos_info inside a move message costs ten
    /// bytes once the 0x2A key and 0x08 length are added.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same coordinates as gs2c_player_move but no pos_info, and time moves to tag 5. Field
  /// numbers decide how bytes match a contract, so bytes of one of these two types must not be
  /// parsed as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_player_stop_move")]
  public class gs2c_player_stop_move : global::ProtoBuf.IExtensible
  {
    private long _player_id;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    private long _time;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    /// <summary>
    /// Here tag 5 is a varint time. In gs2c_player_move, tag 5 is the length-delimited pos_infos,
    /// so the two contracts disagree on the wire type for that number.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The coordinates come first at tags 1–3 and player_id comes last at tag 4, the reverse of the
  /// move messages. Code that builds or reads this message by field number must follow these tags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_player_sync_pos")]
  public class gs2c_player_sync_pos : global::ProtoBuf.IExtensible
  {
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    /// <summary>
    /// Declared after the coordinates to match its tag 4. Declaration order itself has no effect on
    /// the bytes, because protobuf-net orders output by tag.
    /// </summary>
    private long _player_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes a player through eleven members. Only name at tag 2 is optional. Everything else,
  /// including all three coordinates, hp figures, speed and state, is written even when zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_look_info_player")]
  public class gs2c_look_info_player : global::ProtoBuf.IExtensible
  {
    private long _id;
    /// <summary>
    /// _name starts as the empty string, so reading name from a decoded message that lacked tag 2
    /// yields "" rather than null.
    /// </summary>
    private string _name = "";
    private int _level;
    private int _career;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    private int _hp;
    private int _hp_total;
    private int _speed;
    private int _state;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// With IsRequired false and DefaultValue(""), protobuf-net omits tag 2 when name equals "". A
    /// null name is not written either. Otherwise the key is 0x12, followed by a length varint and
    /// the UTF-8 bytes, so "ab" becomes 0x12 0x02 0x61 0x62.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// From tag 3 on, every member is required, so an unset level is sent explicitly as 0x18 0x00.
    /// </summary>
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

    /// <summary>
    /// In this message the coordinates sit at tags 5–7. The monster variant places them at tags
    /// 3–5, so the two look_info contracts are not interchangeable on the wire.
    /// </summary>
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

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hp
    {
      get { return _hp; }
      set { _hp = value; }
    }

    /// <summary>
    /// hp and hp_total are independent ints. Nothing in this class keeps hp at or below hp_total.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"hp_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hp_total
    {
      get { return _hp_total; }
      set { _hp_total = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int speed
    {
      get { return _speed; }
      set { _speed = value; }
    }

    /// <summary>
    /// state is the last tag, 11. Tags 1–15 fit in a one-byte key, so (11&lt;&lt;3)|0 = 0x58 is
    /// still a single byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same shape as the player variant, minus name, level and career, plus monster_data_id
  /// at tag 2. All nine members are required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_look_info_monster")]
  public class gs2c_look_info_monster : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _monster_data_id;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    private int _hp;
    private int _hp_total;
    private int _speed;
    private int _state;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// An int reference id, kept separate from the long instance id at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"monster_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int monster_data_id
    {
      get { return _monster_data_id; }
      set { _monster_data_id = value; }
    }

    /// <summary>
    /// The coordinates start at tag 3 here, two lower than in gs2c_look_info_player.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hp
    {
      get { return _hp; }
      set { _hp = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"hp_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hp_total
    {
      get { return _hp_total; }
      set { _hp_total = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int speed
    {
      get { return _speed; }
      set { _speed = value; }
    }

    /// <summary>
    /// With every member required, an unset monster still produces nine key/value pairs, at least
    /// eighteen bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only identity and position: a long id, an int npc_data_id and three coordinates. It
  /// has no hp, speed or state fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_look_info_npc")]
  public class gs2c_look_info_npc : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _npc_data_id;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// npc_data_id is an int, while the instance id at tag 1 is a long.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"npc_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npc_data_id
    {
      get { return _npc_data_id; }
      set { _npc_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The only look_info message whose first tags are coordinates. x and y take tags 1 and 2 and
  /// there is no z, then id, item_data_id and owner_id follow.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_look_info_item")]
  public class gs2c_look_info_item : global::ProtoBuf.IExtensible
  {
    private int _x;
    private int _y;
    private long _id;
    private int _item_data_id;
    private long _owner_id;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Item positions carry only two coordinates, so any third axis has to be supplied by the
    /// reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"item_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_data_id
    {
      get { return _item_data_id; }
      set { _item_data_id = value; }
    }

    /// <summary>
    /// owner_id is a long like the other id fields. When left unset it is still sent as zero,
    /// because IsRequired is true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long owner_id
    {
      get { return _owner_id; }
      set { _owner_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Trap contract: id first, then trap_data_id, then only x and y. Like the item message, it has
  /// no z.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_look_info_trap")]
  public class gs2c_look_info_trap : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _trap_data_id;
    private int _x;
    private int _y;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"trap_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trap_data_id
    {
      get { return _trap_data_id; }
      set { _trap_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Lists ids in a single repeated field. It has no other members.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_actor_disapearlist")]
  public class gs2c_actor_disapearlist : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// readonly and created with the object, so id_list never returns null. Callers add to it
    /// rather than assign, and deserialization appends into this same instance, keeping wire order
    /// and any duplicates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _id_list = new global::System.Collections.Generic.List<long>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A repeated long without IsPacked, so each id gets its own 0x08 key, and ids [5, 7] become
    /// 0x08 0x05 0x08 0x07. An empty list writes nothing and decodes as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> id_list
    {
      get { return _id_list; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same layout as gs2c_player_move, with a long id in place of player_id and no time
  /// field. pos_infos again is optional at tag 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_monster_move_info")]
  public class gs2c_monster_move_info : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    /// <summary>
    /// Starts null. When no pos_info is assigned, tag 5 is omitted and receivers see null.
    /// </summary>
    private pos_info _pos_infos;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pos_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pos_info pos_infos
    {
      get { return _pos_infos; }
      set { _pos_infos = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// id at tag 1 and coordinates at tags 2–4. gs2c_monster_sync_pos, gs2c_pet_stop_move and
  /// gs2c_teleport share exactly this layout, so the bytes alone do not reveal which type was sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_monster_stop_move")]
  public class gs2c_monster_stop_move : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Every member is required, so even a zero id is written, as 0x08 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field-for-field identical to gs2c_monster_stop_move. Only the type chosen by the receiver
  /// distinguishes the two.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_monster_sync_pos")]
  public class gs2c_monster_sync_pos : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes a pet through eleven required members. Unlike the monster variant, it carries
  /// owner_id, pet_type and an int named first, and it has no state field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_look_info_pet")]
  public class gs2c_look_info_pet : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _first;
    private long _owner_id;
    private int _pet_type;
    private int _monster_data_id;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    private int _hp;
    private int _hp_total;
    private int _speed;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// An int at tag 2, written even when zero, as 0x10 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"first", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int first
    {
      get { return _first; }
      set { _first = value; }
    }

    /// <summary>
    /// owner_id is a long and sits at tag 3, between the int fields first and pet_type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long owner_id
    {
      get { return _owner_id; }
      set { _owner_id = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pet_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pet_type
    {
      get { return _pet_type; }
      set { _pet_type = value; }
    }

    /// <summary>
    /// monster_data_id appears here as in gs2c_look_info_monster, but at tag 5 instead of tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"monster_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int monster_data_id
    {
      get { return _monster_data_id; }
      set { _monster_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hp
    {
      get { return _hp; }
      set { _hp = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"hp_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hp_total
    {
      get { return _hp_total; }
      set { _hp_total = value; }
    }

    /// <summary>
    /// speed is the final tag, 11. It has no state member after it, unlike the player and monster
    /// look_info messages.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int speed
    {
      get { return _speed; }
      set { _speed = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single required long id. The smallest encoding is two bytes, 0x08 0x00, for id 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_remove_pet")]
  public class gs2c_remove_pet : global::ProtoBuf.IExtensible
  {
    private long _id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no members, so it encodes to zero bytes. If a decoded instance captured unknown
  /// fields in extensionObject, those fields are written back when it is re-encoded.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pet_info")]
  public class gs2c_pet_info : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same layout as gs2c_monster_move_info: id, three coordinates and an optional pos_info
  /// at tag 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pet_move_info")]
  public class gs2c_pet_move_info : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    /// <summary>
    /// Starts null. It is written only when assigned.
    /// </summary>
    private pos_info _pos_infos;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pos_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pos_info pos_infos
    {
      get { return _pos_infos; }
      set { _pos_infos = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shares its layout with gs2c_monster_stop_move and gs2c_monster_sync_pos: a long id at tag 1
  /// and int coordinates at tags 2–4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pet_stop_move")]
  public class gs2c_pet_stop_move : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Uses the same four-field layout of id plus x, y and z at tags 1–4. pos_z is required here too,
  /// so an unset z is sent as zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_teleport")]
  public class gs2c_teleport : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Groups a long castid and an int skill_id around a repeated list of affect_role entries. The
  /// list sits between them at tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_skill_push_role_list")]
  public class gs2c_skill_push_role_list : global::ProtoBuf.IExtensible
  {
    private long _castid;
    /// <summary>
    /// readonly and allocated with the message, so affect_roles is never null. Decoding appends
    /// entries in wire order into this instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<affect_role> _affect_roles = new global::System.Collections.Generic.List<affect_role>();
    private int _skill_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"castid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long castid
    {
      get { return _castid; }
      set { _castid = value; }
    }

    /// <summary>
    /// Each affect_role is written as its own length-delimited entry keyed 0x12. Two targets
    /// produce two 0x12 entries, and an empty list writes nothing for tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"affect_roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<affect_role> affect_roles
    {
      get { return _affect_roles; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry of affect_roles: a long id and a two-coordinate target. Every member is required, so
  /// each entry carries all three fields even when they are zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"affect_role")]
  public class affect_role : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _target_x;
    private int _target_y;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int target_x
    {
      get { return _target_x; }
      set { _target_x = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"target_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int target_y
    {
      get { return _target_y; }
      set { _target_y = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sends seven required ints: map_data_id, x, y, z, use_type, use_id and line_id. An unset
  /// instance still encodes as seven zero-valued pairs, fourteen bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_pre_transfer_shoes")]
  public class c2gs_pre_transfer_shoes : global::ProtoBuf.IExtensible
  {
    private int _map_data_id;
    private int _x;
    private int _y;
    private int _z;
    private int _use_type;
    private int _use_id;
    private int _line_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_data_id
    {
      get { return _map_data_id; }
      set { _map_data_id = value; }
    }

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

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }

    /// <summary>
    /// use_type and use_id are plain ints with no enum attached. Any value, including a negative
    /// one sent as ten bytes, passes through unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"use_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int use_type
    {
      get { return _use_type; }
      set { _use_type = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"use_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int use_id
    {
      get { return _use_id; }
      set { _use_id = value; }
    }

    /// <summary>
    /// line_id is the last member here at tag 7. In gs2c_change_map it appears at tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int line_id
    {
      get { return _line_id; }
      set { _line_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Four required ints: map_data_id plus x, y and z. gs2c_pre_transfer_item and
  /// gs2c_pre_enter_map_activity use exactly the same tags.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pre_transfer_shoes")]
  public class gs2c_pre_transfer_shoes : global::ProtoBuf.IExtensible
  {
    private int _map_data_id;
    private int _x;
    private int _y;
    private int _z;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_data_id
    {
      get { return _map_data_id; }
      set { _map_data_id = value; }
    }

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

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Bytes of this message match gs2c_pre_transfer_shoes field for field. The receiver's chosen
  /// type decides how they are read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pre_transfer_item")]
  public class gs2c_pre_transfer_item : global::ProtoBuf.IExtensible
  {
    private int _map_data_id;
    private int _x;
    private int _y;
    private int _z;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_data_id
    {
      get { return _map_data_id; }
      set { _map_data_id = value; }
    }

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

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ret at tag 1 comes before the destination map_data_id, x, y and z at tags 2–5.
  /// gs2c_pre_transport_by_npc shares this layout exactly.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pre_changemap_at_transport")]
  public class gs2c_pre_changemap_at_transport : global::ProtoBuf.IExtensible
  {
    private int _ret;
    private int _map_data_id;
    private int _x;
    private int _y;
    private int _z;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// ret is required, so a zero ret is still sent explicitly, as 0x08 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret
    {
      get { return _ret; }
      set { _ret = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"map_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_data_id
    {
      get { return _map_data_id; }
      set { _map_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Mixes widths: npc_data_id and to_npc_data_id are ints, while npc_id at tag 2 is a long. A
  /// value above int range fits only in npc_id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_pre_transport_by_npc")]
  public class c2gs_pre_transport_by_npc : global::ProtoBuf.IExtensible
  {
    private int _npc_data_id;
    private long _npc_id;
    private int _to_npc_data_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"npc_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npc_data_id
    {
      get { return _npc_data_id; }
      set { _npc_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long npc_id
    {
      get { return _npc_id; }
      set { _npc_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"to_npc_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int to_npc_data_id
    {
      get { return _to_npc_data_id; }
      set { _to_npc_data_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field-for-field identical to gs2c_pre_changemap_at_transport: ret, then map_data_id and x, y,
  /// z.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pre_transport_by_npc")]
  public class gs2c_pre_transport_by_npc : global::ProtoBuf.IExtensible
  {
    private int _ret;
    private int _map_data_id;
    private int _x;
    private int _y;
    private int _z;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret
    {
      get { return _ret; }
      set { _ret = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"map_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_data_id
    {
      get { return _map_data_id; }
      set { _map_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Declares no members, so a fresh instance serializes to zero bytes. Only the receiver's chosen
  /// type gives it meaning.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_lines")]
  public class c2gs_get_lines : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// lines at tag 1 and the line_infos list at tag 2 are independent. Nothing in this class keeps
  /// lines equal to line_infos.Count.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_lines")]
  public class gs2c_get_lines : global::ProtoBuf.IExtensible
  {
    private int _lines;
    /// <summary>
    /// readonly and never null. Deserialization appends each decoded line_info here, and callers
    /// add entries instead of replacing the list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<line_info> _line_infos = new global::System.Collections.Generic.List<line_info>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"lines", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lines
    {
      get { return _lines; }
      set { _lines = value; }
    }

    /// <summary>
    /// Each line_info is a separate length-delimited entry with key 0x12. Three lines mean three
    /// such entries.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"line_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<line_info> line_infos
    {
      get { return _line_infos; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One list element of gs2c_get_lines, holding a line_id and a state. Both are required, so each
  /// element is at least four bytes inside its length prefix.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"line_info")]
  public class line_info : global::ProtoBuf.IExtensible
  {
    private int _line_id;
    private int _state;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int line_id
    {
      get { return _line_id; }
      set { _line_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only a required activity_id. An unset instance still encodes as 0x08 0x00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_pre_enter_map_activity")]
  public class c2gs_pre_enter_map_activity : global::ProtoBuf.IExtensible
  {
    private int _activity_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int activity_id
    {
      get { return _activity_id; }
      set { _activity_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same four-int layout as gs2c_pre_transfer_shoes and gs2c_pre_transfer_item: map_data_id, then
  /// x, y, z.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pre_enter_map_activity")]
  public class gs2c_pre_enter_map_activity : global::ProtoBuf.IExtensible
  {
    private int _map_data_id;
    private int _x;
    private int _y;
    private int _z;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"map_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int map_data_id
    {
      get { return _map_data_id; }
      set { _map_data_id = value; }
    }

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

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Mirrors gs2c_player_move without player_id, so every tag shifts down by one. pos_infos is tag
  /// 4 and time is tag 5.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_player_move")]
  public class c2gs_player_move : global::ProtoBuf.IExtensible
  {
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    private pos_info _pos_infos;
    private long _time;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    /// <summary>
    /// Optional submessage keyed (4&lt;&lt;3)|2 = 0x22. When it is null, nothing is written and the
    /// receiver reads null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pos_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public pos_info pos_infos
    {
      get { return _pos_infos; }
      set { _pos_infos = value; }
    }

    /// <summary>
    /// time here is tag 5. gs2c_player_move carries its time at tag 6, so copying fields between
    /// the two must go by property, not by tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Coordinates at tags 1–3 and a long time at tag 4. It has no optional members, so every field
  /// is always sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_player_stop_move")]
  public class c2gs_player_stop_move : global::ProtoBuf.IExtensible
  {
    private int _pos_x;
    private int _pos_y;
    private int _pos_z;
    private long _time;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_x
    {
      get { return _pos_x; }
      set { _pos_x = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_y
    {
      get { return _pos_y; }
      set { _pos_y = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"pos_z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos_z
    {
      get { return _pos_z; }
      set { _pos_z = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a single required int transport_id. The reply fields live in
  /// gs2c_pre_changemap_at_transport.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_pre_changemap_at_transport")]
  public class c2gs_pre_changemap_at_transport : global::ProtoBuf.IExtensible
  {
    private int _transport_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"transport_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int transport_id
    {
      get { return _transport_id; }
      set { _transport_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a single required int line_id. A zero line_id is still written, as 0x08 0x00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_change_line")]
  public class c2gs_change_line : global::ProtoBuf.IExtensible
  {
    private int _line_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int line_id
    {
      get { return _line_id; }
      set { _line_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// npc_id is a long here, matching the long id fields of the look_info messages rather than the
  /// int npc_data_id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_gather")]
  public class c2gs_gather : global::ProtoBuf.IExtensible
  {
    private long _npc_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"npc_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long npc_id
    {
      get { return _npc_id; }
      set { _npc_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only a long id at tag 1. It has the same wire layout as gs2c_remove_pet, so the bytes
  /// alone do not tell the two apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_pick_item")]
  public class c2gs_pick_item : global::ProtoBuf.IExtensible
  {
    private long _id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

}
