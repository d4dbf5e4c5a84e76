/*
 * Declares the protobuf-net contracts for the copy map, copy count, tower, team copy and dreamland
 * boss messages named below. Each class only holds data, and its ProtoMember tags and DataFormat
 * fix the wire bytes; names never appear in the encoded output. Classes with no members, such as
 * c2gs_pre_leave_copy_map, c2gs_tower_sweep or gs2c_copy_complete, encode to zero bytes, so the
 * type a reader decodes them as is all they convey. player_copy_cd_info and boss_info each appear
 * both as list elements and as the single payload of an update message, so a change to either
 * alters both encodings. Every class keeps an extensionObject where unknown fields are stored and
 * written back out on re-encode.
 */
namespace ProtoNetWorkMessage
{
  /// <summary>
  /// Two required ints. copy_id = 3 with enter_type = 0 encodes as 08 03 10 00: the zero is still
  /// written because both fields are required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_pre_enter_copy_map")]
  public class c2gs_pre_enter_copy_map : global::ProtoBuf.IExtensible
  {
    private int _copy_id;
    private int _enter_type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"copy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int copy_id
    {
      get { return _copy_id; }
      set { _copy_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"enter_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int enter_type
    {
      get { return _enter_type; }
      set { _enter_type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ret takes tag 1 and copy_id moves to tag 2, unlike the request, where copy_id is tag 1; x, y
  /// and z on tags 3 to 5 are plain varints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pre_enter_copy_map")]
  public class gs2c_pre_enter_copy_map : global::ProtoBuf.IExtensible
  {
    private int _ret;
    private int _copy_id;
    private int _x;
    private int _y;
    private int _z;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Worked example: ret = 0, copy_id = 3, x = 10, y = -1, z = 0 gives 08 00 10 03 18 0A, then 20
    /// plus ten bytes for -1, then 28 00, which is 19 bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret
    {
      get { return _ret; }
      set { _ret = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"copy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int copy_id
    {
      get { return _copy_id; }
      set { _copy_id = value; }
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
  /// Has no members: an instance serializes to zero bytes, and any fields received for it are kept
  /// only in extensionObject.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_pre_leave_copy_map")]
  public class c2gs_pre_leave_copy_map : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the copy_id, x, y, z shape of gs2c_pre_enter_copy_map, but without ret, so copy_id is tag
  /// 1 and x, y, z are tags 2 to 4. Neither type can be read as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pre_leave_copy_map")]
  public class gs2c_pre_leave_copy_map : global::ProtoBuf.IExtensible
  {
    private int _copy_id;
    private int _x;
    private int _y;
    private int _z;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"copy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int copy_id
    {
      get { return _copy_id; }
      set { _copy_id = value; }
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_all_copy_cd_info")]
  public class gs2c_all_copy_cd_info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly with no setter: decoded elements are added to this list, so an instance reused for
    /// a second decode accumulates entries from both unless it is cleared first.
    /// </summary>
    private readonly global::System.Collections.Generic.List<player_copy_cd_info> _copy_cd_infos = new global::System.Collections.Generic.List<player_copy_cd_info>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Each player_copy_cd_info is one length-delimited tag-1 record (tag byte 0A), written in list
    /// order; an empty list adds no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"copy_cd_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<player_copy_cd_info> copy_cd_infos
    {
      get { return _copy_cd_infos; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// All four fields are required, so every element carries all four tags even when the counts are
  /// 0. copy_id = 7 with zero counts encodes as 08 07 10 00 18 00 20 00, eight bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"player_copy_cd_info")]
  public class player_copy_cd_info : global::ProtoBuf.IExtensible
  {
    private int _copy_id;
    private int _enter_cnt;
    private int _remain_cnt;
    private int _bought_cd_cnt;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"copy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int copy_id
    {
      get { return _copy_id; }
      set { _copy_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"enter_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int enter_cnt
    {
      get { return _enter_cnt; }
      set { _enter_cnt = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"remain_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remain_cnt
    {
      get { return _remain_cnt; }
      set { _remain_cnt = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"bought_cd_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bought_cd_cnt
    {
      get { return _bought_cd_cnt; }
      set { _bought_cd_cnt = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_updat_player_copy_cd_info")]
  public class gs2c_updat_player_copy_cd_info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Not required and with no initializer: while it is null nothing is written for tag 1, and a
    /// reader that receives no tag 1 leaves it null, so code reading copy_cd_info must handle null.
    /// </summary>
    private player_copy_cd_info _copy_cd_info;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// When set, the nested message is written length-prefixed, so the eight-byte
    /// player_copy_cd_info 08 07 10 00 18 00 20 00 goes out as 0A 08 followed by those bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"copy_cd_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public player_copy_cd_info copy_cd_info
    {
      get { return _copy_cd_info; }
      set { _copy_cd_info = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single required int, so the smallest encoding is two bytes, e.g. copy_id = 7 gives 08 07.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_buy_copy_map_cd")]
  public class c2gs_buy_copy_map_cd : global::ProtoBuf.IExtensible
  {
    private int _copy_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"copy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int copy_id
    {
      get { return _copy_id; }
      set { _copy_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_buy_copy_map_cd")]
  public class gs2c_buy_copy_map_cd : global::ProtoBuf.IExtensible
  {
    private int _type;
    private int _ret_code;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// type and ret_code are both required varints, so type = 1, ret_code = 0 always encodes as 08
    /// 01 10 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no members: zero bytes on the wire, carrying nothing but its type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_need_buy_copy_map_cd")]
  public class gs2c_need_buy_copy_map_cd : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both ints are always written; a count above 127 spills into a second varint byte, e.g. 200
  /// becomes 10 C8 01.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_copy_monster_count")]
  public class gs2c_copy_monster_count : global::ProtoBuf.IExtensible
  {
    private int _type;
    private int _count;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_copy_complete")]
  public class gs2c_copy_complete : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// time is a required 32-bit varint: 0 to 127 take one byte after the tag, 128 to 16383 take two,
  /// and negative values take ten.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_copy_left_time")]
  public class gs2c_copy_left_time : global::ProtoBuf.IExtensible
  {
    private int _time;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int time
    {
      get { return _time; }
      set { _time = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Empty request, like c2gs_tower_reset and c2gs_tower_sweep: each serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_tower_promote")]
  public class c2gs_tower_promote : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Three required ints on tags 1 to 3, so the shortest reply is six bytes: 08 xx 10 xx 18 xx,
  /// with each value below 128.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_tower_promote")]
  public class gs2c_tower_promote : global::ProtoBuf.IExtensible
  {
    private int _type;
    private int _ret_code;
    private int _promote_num;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"promote_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int promote_num
    {
      get { return _promote_num; }
      set { _promote_num = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_tower_reset")]
  public class c2gs_tower_reset : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_tower_reset")]
  public class gs2c_tower_reset : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The only member, so the encoded reply is exactly 08 followed by the ret_code varint.
    /// </summary>
    private int _ret_code;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_tower_sweep")]
  public class c2gs_tower_sweep : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_tower_sweep")]
  public class gs2c_tower_sweep : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_tower_fail")]
  public class gs2c_tower_fail : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A single required int; type = 0 still encodes as 08 00.
    /// </summary>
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_tower_challenge_num")]
  public class gs2c_tower_challenge_num : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// type and left_num are written on every send, with left_num on tag byte 10.
    /// </summary>
    private int _type;
    private int _left_num;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"left_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int left_num
    {
      get { return _left_num; }
      set { _left_num = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_team_copy_award")]
  public class gs2c_team_copy_award : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required varint, so star = 0 is still sent as 08 00.
    /// </summary>
    private int _star;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_team_copy_wave")]
  public class gs2c_team_copy_wave : global::ProtoBuf.IExtensible
  {
    private int _wave;
    private int _type;
    /// <summary>
    /// end_time is a 32-bit int while boss_info.next_time is a long. Both travel as varints, so
    /// they differ only in range; widening end_time to long would keep tag 3 readable for
    /// non-negative values.
    /// </summary>
    private int _end_time;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"wave", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wave
    {
      get { return _wave; }
      set { _wave = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_teamcopy_wave_cnt")]
  public class c2gs_teamcopy_wave_cnt : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// wave_cnt uses tag 1 here and in gs2c_receive_team_copy_awards_ok, so the two classes share
    /// an identical encoding (08 plus the varint) and only the message type tells them apart.
    /// </summary>
    private int _wave_cnt;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"wave_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wave_cnt
    {
      get { return _wave_cnt; }
      set { _wave_cnt = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_receive_team_copy_awards_ok")]
  public class gs2c_receive_team_copy_awards_ok : global::ProtoBuf.IExtensible
  {
    private int _wave_cnt;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"wave_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wave_cnt
    {
      get { return _wave_cnt; }
      set { _wave_cnt = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_all_dreamland_boss_info")]
  public class gs2c_all_dreamland_boss_info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly, setterless list: decoded boss_info elements are appended, so reuse across decodes
    /// accumulates entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<boss_info> _boss_infos = new global::System.Collections.Generic.List<boss_info>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Each boss_info goes out as a tag-1 length-delimited record (0A, length, body), in list
    /// order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"boss_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<boss_info> boss_infos
    {
      get { return _boss_infos; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// monster_data_id and next_time are always written. line_id is optional and has no DefaultValue,
  /// so protobuf-net treats 0 as its default and omits it when 0; a reader that gets no tag 3 also
  /// sees 0, so the two cases cannot be told apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"boss_info")]
  public class boss_info : global::ProtoBuf.IExtensible
  {
    private int _monster_data_id;
    private long _next_time;
    private int _line_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"monster_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int monster_data_id
    {
      get { return _monster_data_id; }
      set { _monster_data_id = value; }
    }

    /// <summary>
    /// A long varint: values up to 127 take one byte, each further 7 bits adds one, and negatives
    /// take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"next_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long next_time
    {
      get { return _next_time; }
      set { _next_time = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"line_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int line_id
    {
      get { return _line_id; }
      set { _line_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_dreamland_boss_info_update")]
  public class gs2c_dreamland_boss_info_update : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null unless set; when null, tag 1 is omitted and the decoded update's boss_info stays null,
    /// so readers must check it before use.
    /// </summary>
    private boss_info _boss_info;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"boss_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public boss_info boss_info
    {
      get { return _boss_info; }
      set { _boss_info = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_dremland_use_item_result")]
  public class gs2c_dremland_use_item_result : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A float, so whole numbers above 2^24 are not all exact: 16777217 is stored as 16777216.
    /// </summary>
    private float _newtime;
    private int _remiancount;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// FixedSize gives wire type 5, always four little-endian bytes: newtime = 1.5f encodes as 0D
    /// 00 00 C0 3F, with 0D being (1 &lt;&lt; 3) | 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"newtime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float newtime
    {
      get { return _newtime; }
      set { _newtime = value; }
    }

    /// <summary>
    /// A plain required varint on tag byte 10, written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"remiancount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int remiancount
    {
      get { return _remiancount; }
      set { _remiancount = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
}
