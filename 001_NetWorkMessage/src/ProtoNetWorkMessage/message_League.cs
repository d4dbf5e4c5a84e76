/*
 * Declares the protobuf-net wire contracts for the league features: listing, creating, applying to
 * and running a league, devote, the league shop, building and skill upgrades, shabake, worship,
 * house and auction messages. Most types pair up by name suffix, one with a c2gs_ prefix and one
 * with gs2c_. The nested contracts league, league_detail, league_member and leagueshop_item travel
 * inside lists or the info member of other messages. None of the classes has logic: the
 * ProtoMember attributes alone decide the field numbers and encodings. Each class implements
 * IExtensible, so fields it does not declare are kept in its extensionObject and are written out
 * again on re-serialization.
 */
namespace ProtoNetWorkMessage
{
  /// <summary>
  /// Carries a paging request for the league list: page, camp and type are required int32 fields 1
  /// to 3, and name is an optional string in field 4. The ProtoContract Name gives the schema name,
  /// while the wire itself identifies members only by their field numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_league_list")]
  public class c2gs_get_league_list : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Because the field is required, page is written even when it is 0. That value encodes as the
    /// two bytes 08 00, where 08 is the key for field 1 with varint wire type.
    /// </summary>
    private int _page;
    private int _camp;
    private int _type;
    /// <summary>
    /// The "" initializer runs when the object is constructed, so a message that arrives without
    /// field 4 leaves name as "" rather than null.
    /// </summary>
    private string _name = "";
    /// <summary>
    /// This field is not a ProtoMember. It holds fields the contract does not declare, is filled
    /// through GetExtensionObject and stays null until that helper creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// TwosComplement means a plain varint. For example, page = 3 becomes 08 03, while a negative
    /// int32 is sign-extended to 64 bits and takes ten bytes after the key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page
    {
      get { return _page; }
      set { _page = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int camp
    {
      get { return _camp; }
      set { _camp = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Optional, with DefaultValue(""): an empty name matches the default and is left out. Any
    /// other name is written under key 0x22, which is field 4 with the length-delimited wire type,
    /// followed by its UTF-8 length and bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// This is an explicit IExtensible implementation that passes the backing field by ref to
    /// Extensible.GetExtensionObject. When createIfMissing is true, the helper creates the storage
    /// on first use and keeps it in the field. That storage is what lets unknown fields survive a
    /// read followed by a write.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns the page of leagues as a repeated list of league sub-messages under field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_league_list")]
  public class gs2c_get_league_list : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is created once and is readonly, and the property has no setter, so the
    /// deserializer adds entries to this instance. An empty list writes nothing, and a reader that
    /// receives no field 1 still gets an empty list, never null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<league> _league_list = new global::System.Collections.Generic.List<league>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// No IsRequired or packing is declared. Each league is written as its own length-delimited
    /// entry keyed 0x0A, and the order of entries is kept.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"league_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<league> league_list
    {
      get { return _league_list; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes one row of the league list. The id is int64, the name and leader strings are
  /// optional, and the level, camp, limit and count values are required int32 fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"league")]
  public class league : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The id is a long written as a varint. For example, 300 encodes after key 08 as AC 02: the
    /// low seven bits 0x2C with the continuation bit set, then 300 &gt;&gt; 7 = 2.
    /// </summary>
    private long _id;
    private string _name = "";
    private int _level;
    private string _leader = "";
    private int _camp;
    /// <summary>
    /// The limit, count and max_count fields are independent required int32 values. Nothing in this
    /// class checks that count stays within max_count, so any such rule has to be kept by whoever
    /// fills the object.
    /// </summary>
    private int _limit;
    private int _count;
    private int _max_count;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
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

    /// <summary>
    /// The leader here is only a name string. league_detail carries both a leader_id and a
    /// leader_name for the same purpose.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string leader
    {
      get { return _leader; }
      set { _leader = value; }
    }

    /// <summary>
    /// The camp field has the same type and encoding as the camp field of c2gs_get_league_list, so
    /// a row can be compared directly with the filter that was sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int camp
    {
      get { return _camp; }
      set { _camp = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit
    {
      get { return _limit; }
      set { _limit = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"max_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_count
    {
      get { return _max_count; }
      set { _max_count = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only the name the new league should get. An empty name equals the DefaultValue and is
  /// not written, so an empty message and an empty name look the same on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_create_league")]
  public class c2gs_create_league : global::ProtoBuf.IExtensible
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
  /// The reply carries a full league_detail. The auto property has no initializer, so info is null
  /// until it is assigned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_create_league")]
  public class gs2c_create_league : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A null info is not written. A reply that lacks field 1 leaves info null, so readers have to
    /// test it before using it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public league_detail info { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same shape as gs2c_create_league, with one optional league_detail under field 1, so the same
  /// handling code fits both replies.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_league_info")]
  public class gs2c_get_league_info : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public league_detail info { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns league members as a repeated league_member list. The property is getter-only with an
  /// initializer, so reading a message adds to the existing list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_league_member")]
  public class gs2c_get_league_member : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// When one instance is reused to read a second message, the new members are appended after the
    /// old ones instead of replacing them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"member_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<league_member> member_list { get; } = new global::System.Collections.Generic.List<league_member>();

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Names the league to apply to by its int64 id, which is the same type as league.id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_apply_league")]
  public class c2gs_apply_league : global::ProtoBuf.IExtensible
  {
    private long _league_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries back a league_id with the same field number and encoding as the request, so the reply
  /// can be matched to its request by id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_apply_league")]
  public class gs2c_apply_league : global::ProtoBuf.IExtensible
  {
    private long _league_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long league_id
    {
      get { return _league_id; }
      set { _league_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Lists applicants as league_member entries, the same contract that gs2c_get_league_member uses
  /// for members.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_open_apply_league")]
  public class gs2c_open_apply_league : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"apply_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<league_member> apply_list { get; } = new global::System.Collections.Generic.List<league_member>();

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only player_id. The agree value from c2gs_apply_op_league is not echoed in this reply.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_apply_op_league")]
  public class gs2c_apply_op_league : global::ProtoBuf.IExtensible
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
  /// Mirrors c2gs_op_role_league field for field: role_id is int64 in field 1 and type is int32 in
  /// field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_op_role_league")]
  public class gs2c_op_role_league : global::ProtoBuf.IExtensible
  {
    private long _role_id;
    private int _type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long role_id
    {
      get { return _role_id; }
      set { _role_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reports the new leader's id and optional name together with the old leader's id, so a receiver
  /// can update both members without a lookup.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_change_leader_league")]
  public class gs2c_change_leader_league : global::ProtoBuf.IExtensible
  {
    private long _new_leader_id;
    private string _new_leader_name = "";
    private long _old_leader_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"new_leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long new_leader_id
    {
      get { return _new_leader_id; }
      set { _new_leader_id = value; }
    }

    /// <summary>
    /// Optional, with DefaultValue(""): an empty new_leader_name is left out and reads back as "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"new_leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string new_leader_name
    {
      get { return _new_leader_name; }
      set { _new_leader_name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"old_leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long old_leader_id
    {
      get { return _old_leader_id; }
      set { _old_leader_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds a single required int32 type, written even when it is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_devote_league")]
  public class c2gs_devote_league : global::ProtoBuf.IExtensible
  {
    private int _type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns three required int32 values. Members with the same names and meanings, fund, devote
  /// and total_devote, also exist in league_detail at fields 6, 10 and 11.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_devote_league")]
  public class gs2c_devote_league : global::ProtoBuf.IExtensible
  {
    private int _league_fund;
    private int _devote;
    private int _total_devote;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"league_fund", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int league_fund
    {
      get { return _league_fund; }
      set { _league_fund = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"devote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int devote
    {
      get { return _devote; }
      set { _devote = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"total_devote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int total_devote
    {
      get { return _total_devote; }
      set { _total_devote = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members, so an instance with no extension data serializes to zero bytes, and the
  /// message type alone carries the request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_leagueshop_items")]
  public class c2gs_get_leagueshop_items : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns the shop contents: a required int32 refresh_time in field 1 and a repeated
  /// leagueshop_item list in field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_leagueshop_items")]
  public class gs2c_get_leagueshop_items : global::ProtoBuf.IExtensible
  {
    private int _refresh_time;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int refresh_time
    {
      get { return _refresh_time; }
      set { _refresh_time = value; }
    }

    /// <summary>
    /// The list is getter-only and initialized. Each leagueshop_item is written as its own entry
    /// keyed 0x12, and an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<leagueshop_item> items { get; } = new global::System.Collections.Generic.List<leagueshop_item>();

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries shop_id and left_num, which have the same names and types as the members of
  /// leagueshop_item, so a reader can find an item by shop_id and update its left_num.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_leagueshop_buy")]
  public class gs2c_leagueshop_buy : global::ProtoBuf.IExtensible
  {
    private int _shop_id;
    private int _left_num;
    private int _left_devote;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"left_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int left_num
    {
      get { return _left_num; }
      set { _left_num = value; }
    }

    /// <summary>
    /// The left_devote value is required, so it is written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"left_devote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int left_devote
    {
      get { return _left_devote; }
      set { _left_devote = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members, so the body is empty and the message type alone names the action.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_level_up_league")]
  public class c2gs_level_up_league : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Names the building to upgrade by a required int32 buildingtype.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_level_up_leaguebuilding")]
  public class c2gs_level_up_leaguebuilding : global::ProtoBuf.IExtensible
  {
    private int _buildingtype;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buildingtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingtype
    {
      get { return _buildingtype; }
      set { _buildingtype = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns the building type, its new level and a fund value, all as required int32 fields 1 to
  /// 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_level_up_leaguebuilding")]
  public class gs2c_level_up_leaguebuilding : global::ProtoBuf.IExtensible
  {
    private int _buildingtype;
    private int _buildinglevel;
    private int _fund;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buildingtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingtype
    {
      get { return _buildingtype; }
      set { _buildingtype = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buildinglevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildinglevel
    {
      get { return _buildinglevel; }
      set { _buildinglevel = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fund", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fund
    {
      get { return _fund; }
      set { _fund = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members. The reply is gs2c_league_open_building_skill.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_league_open_building_skill")]
  public class c2gs_league_open_building_skill : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns a repeated int32 list of skill ids, not packed.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_league_open_building_skill")]
  public class gs2c_league_open_building_skill : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<int> _skill_ids = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Each id gets its own key. For example, [5, 7] is written as 08 05 08 07, and the
    /// deserializer appends to the readonly list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"skill_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> skill_ids
    {
      get { return _skill_ids; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reports a skill replacement as an old_id and new_id pair plus a devote value, all required
  /// int32 fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_league_lv_building_skill")]
  public class gs2c_league_lv_building_skill : global::ProtoBuf.IExtensible
  {
    private int _old_id;
    private int _new_id;
    private int _devote;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"old_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int old_id
    {
      get { return _old_id; }
      set { _old_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"new_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int new_id
    {
      get { return _new_id; }
      set { _new_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"devote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int devote
    {
      get { return _devote; }
      set { _devote = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same old_id and new_id pair as gs2c_league_lv_building_skill. Here, however, fund is a
  /// repeated int32 list in field 3 instead of a single value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_league_lv_cjg")]
  public class gs2c_league_lv_cjg : global::ProtoBuf.IExtensible
  {
    private int _old_id;
    private int _new_id;
    private readonly global::System.Collections.Generic.List<int> _fund = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"old_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int old_id
    {
      get { return _old_id; }
      set { _old_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"new_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int new_id
    {
      get { return _new_id; }
      set { _new_id = value; }
    }

    /// <summary>
    /// The fund list is not packed. [10, 20] is written as 18 0A 18 14, where 0x18 is the key for
    /// field 3 as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"fund", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> fund
    {
      get { return _fund; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns a repeated string list of league names and a required int32 end_time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_shabake_info")]
  public class gs2c_shabake_info : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Each name is written as its own length-delimited entry keyed 0x0A, and the list order is
    /// kept. Reading appends to the getter-only list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"league_names", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> league_names { get; } = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// This is a plain auto property, and because it is required, an end_time of 0 is still written
    /// as 10 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int end_time { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a required int32 id and an optional league_name.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_update_shabake_info")]
  public class gs2c_update_shabake_info : global::ProtoBuf.IExtensible
  {
    private int _id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// The auto property initializer "" matches DefaultValue(""), so an empty league_name is left
    /// out when written and comes back as "" when field 2 is absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string league_name { get; set; } = "";

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reports worship status: a required have_host int, an optional host name, optional flower and
  /// rotten_egg counts, and a repeated left_count list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_worship_info")]
  public class gs2c_worship_info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// have_host is an int32, not a bool, so the flag travels as a varint, for example 08 01.
    /// </summary>
    private int _have_host;
    private string _host_name = "";
    private int _flower;
    private int _rotten_egg;
    private readonly global::System.Collections.Generic.List<int> _left_count = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"have_host", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int have_host
    {
      get { return _have_host; }
      set { _have_host = value; }
    }

    /// <summary>
    /// Unlike the other optional strings in this namespace, host_name has no DefaultValue
    /// attribute, so adding one would change which host_name value the serializer treats as the
    /// default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"host_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string host_name
    {
      get { return _host_name; }
      set { _host_name = value; }
    }

    /// <summary>
    /// Optional int32 with no explicit default. A 0 and a missing field both leave flower at 0, so
    /// a reader cannot tell them apart.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"flower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int flower
    {
      get { return _flower; }
      set { _flower = value; }
    }

    /// <summary>
    /// Optional like flower: a rotten_egg count that is absent reads as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rotten_egg", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rotten_egg
    {
      get { return _rotten_egg; }
      set { _rotten_egg = value; }
    }

    // The daily count left of each worship kind, in Worship_Type order.
    [global::ProtoBuf.ProtoMember(5, Name=@"left_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> left_count
    {
      get { return _left_count; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Answers a worship action with four required int32 fields. operation_type has the same name and
  /// encoding as the field in c2gs_worship.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_worship_state")]
  public class gs2c_worship_state : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// result is required, so it is written even when it is 0.
    /// </summary>
    private int _result;
    private int _operation_type;
    private int _daily_left_count;
    private int _state_count;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"operation_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int operation_type
    {
      get { return _operation_type; }
      set { _operation_type = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"daily_left_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int daily_left_count
    {
      get { return _daily_left_count; }
      set { _daily_left_count = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"state_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state_count
    {
      get { return _state_count; }
      set { _state_count = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Sends a single required int32 operation_type, the same field number and type that
  /// gs2c_worship_state returns.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_worship")]
  public class c2gs_worship : global::ProtoBuf.IExtensible
  {
    private int _operation_type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"operation_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int operation_type
    {
      get { return _operation_type; }
      set { _operation_type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The full league record carried by gs2c_create_league and gs2c_get_league_info. It has twenty
  /// fields written through auto properties: optional strings that default to "", required int32
  /// and int64 values, a repeated int list and an int-to-int map.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"league_detail")]
  public class league_detail : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The id is int64 like league.id, so one id can be used to look up both the list row and this
    /// detail.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id { get; set; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name { get; set; } = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level { get; set; }
    /// <summary>
    /// The leader_id is int64 and required, so a value of 0 is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long leader_id { get; set; }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string leader_name { get; set; } = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"fund", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fund { get; set; }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"wuzi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wuzi { get; set; }
    /// <summary>
    /// The announcement defaults to "", so an empty announcement is not written and reads back as
    /// "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"announcement", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string announcement { get; set; } = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int role { get; set; }
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"devote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int devote { get; set; }
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"total_devote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int total_devote { get; set; }
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"devote_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int devote_count { get; set; }
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"shop_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_lv { get; set; }
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"collec_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int collec_lv { get; set; }
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"person_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int person_lv { get; set; }
    /// <summary>
    /// The cjg_ids list is getter-only and not packed: each id is written under key 0x80 0x01,
    /// field 16 as a varint, whose key no longer fits in one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, Name=@"cjg_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> cjg_ids { get; } = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// copy_info is written as repeated map entries under field 17, each holding an int key as
    /// field 1 and an int value as field 2. The dictionary is getter-only, so entries that are read
    /// are added to this instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, Name=@"copy_info", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.Dictionary<int, int> copy_info { get; } = new global::System.Collections.Generic.Dictionary<int, int>();
    /// <summary>
    /// warehouse_num, warehouse_total_num and house_devote_num are three separate required int32
    /// fields. Nothing here ties warehouse_num to warehouse_total_num.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"warehouse_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warehouse_num { get; set; }
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"warehouse_total_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int warehouse_total_num { get; set; }
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"house_devote_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int house_devote_num { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One member or applicant row, used by both gs2c_get_league_member and gs2c_open_apply_league.
  /// Apart from the optional name, every field is required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"league_member")]
  public class league_member : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The player_id is int64, the same type as the player_id in gs2c_apply_op_league and
    /// c2gs_apply_op_league.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id { get; set; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name { get; set; } = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level { get; set; }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int career { get; set; }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int role { get; set; }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"devote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int devote { get; set; }
    /// <summary>
    /// online is an int32 and not a bool, so the value sent is whatever int the sender puts there.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int online { get; set; }
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fight { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One shop entry with four required int32 fields. A shop_id of 0 is still written, as 08 00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"leagueshop_item")]
  public class leagueshop_item : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The shop_id is the key that gs2c_leagueshop_buy refers to.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_id { get; set; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_id { get; set; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price { get; set; }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"left_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int left_num { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members. The reply is gs2c_get_league_info, which carries a league_detail.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_league_info")]
  public class c2gs_get_league_info : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Asks for one page of members with a required int32 page, which is written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_league_member")]
  public class c2gs_get_league_member : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same single page field as c2gs_get_league_member, here for the applicant list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_open_apply_league")]
  public class c2gs_open_apply_league : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int page { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Decides on an applicant: player_id is int64 in field 1 and agree is a required int32 in field
  /// 2, written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_apply_op_league")]
  public class c2gs_apply_op_league : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id { get; set; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"agree", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int agree { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sends role_id as int64 and type as int32, the same field numbers and types that
  /// gs2c_op_role_league returns.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_op_role_league")]
  public class c2gs_op_role_league : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long role_id { get; set; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Names the new leader by a required int64 id. gs2c_change_leader_league returns this id
  /// together with the old leader's id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_change_leader_league")]
  public class c2gs_change_leader_league : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"new_leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long new_leader_id { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members, so the message type alone carries the request.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_shabake_time")]
  public class c2gs_shabake_time : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries push, state and time as three required int32 fields, each written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_shabake_time")]
  public class gs2c_shabake_time : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"push", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int push { get; set; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state { get; set; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int time { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members. The reply is gs2c_open_shabake.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_open_shabake")]
  public class c2gs_open_shabake : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Returns seven required int32 values, including four award fields and an end_time, all written
  /// even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_open_shabake")]
  public class gs2c_open_shabake : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"war_round_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int war_round_type { get; set; }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"activity_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int activity_state { get; set; }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"host_league_daily_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int host_league_daily_award { get; set; }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"host_player_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int host_player_award { get; set; }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"loser_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int loser_award { get; set; }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"winer_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int winer_award { get; set; }
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int end_time { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single required int32 id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_shabake_award")]
  public class c2gs_get_shabake_award : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members, so the body is empty apart from any extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_open_copy_league")]
  public class c2gs_open_copy_league : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members. The reply is gs2c_house_open.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_house_open")]
  public class c2gs_house_open : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  // The answer to c2gs_house_open: the house may be shown (its counts come with the guild's info).
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_house_open")]
  public class gs2c_house_open : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// This reply declares no members either, so any field it receives ends up in this extension
    /// storage.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The id here is int64 in a required field 1, unlike the int32 ids of the shabake messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_house_donate")]
  public class c2gs_house_donate : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id { get; set; }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members, so only the message type reaches the receiver.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_house_logs")]
  public class c2gs_house_logs : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members. It is one of a pair with c2gs_close_league_auction.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_open_league_auction")]
  public class c2gs_open_league_auction : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members and is the counterpart of c2gs_open_league_auction.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_close_league_auction")]
  public class c2gs_close_league_auction : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
}
