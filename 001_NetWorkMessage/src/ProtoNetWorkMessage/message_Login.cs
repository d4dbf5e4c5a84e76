/*
 * Defines the protobuf-net wire contracts for a login and game-entry exchange. The messages cover
 * account login and registration, the game server list and server choice, role listing, creation
 * and deletion, entering the game, reconnection and heartbeats. Each class is a plain data holder:
 * properties map to protobuf field numbers through ProtoMember, and protobuf-net reads and writes
 * the bytes. The c2ls_/ls2c_ and c2gs_/gs2c_ prefixes pair each request with its reply.
 * player_info and gameserverinfo are nested inside several replies. No class calls another; the
 * only shared behaviour is the extension hook that keeps unknown fields through a read and write.
 */
namespace ProtoNetWorkMessage
{
  /// <summary>
  /// Login request. The ProtoContract Name is the message name protobuf-net uses for this contract.
  /// Serializable also permits runtime serialization. The field numbers on the properties define
  /// the wire layout, so changing one breaks decoding against any peer that still uses the old
  /// number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2ls_login_test")]
  public class c2ls_login_test : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// String fields start as "" rather than null, so an optional string absent from the incoming
    /// bytes reads back as an empty string.
    /// </summary>
    private string _account = "";
    private int _platform_id;
    private string _sign = "";
    private string _device_imei = "";
    private string _screen_size = "";
    private int _channel_id;
    private int _r2_time;
    private string _app_id = "";
    /// <summary>
    /// Holds fields whose numbers this class does not declare, so they survive a read and re-write.
    /// It stays null until protobuf-net asks for it to be created.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Field 1, length-delimited UTF-8. Optional with DefaultValue(""), so protobuf-net skips it
    /// when the value equals "". The key byte is (1 &lt;&lt; 3) | 2 = 0x0A.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }

    /// <summary>
    /// IsRequired makes protobuf-net always write this field, even when it is 0. TwosComplement is
    /// a plain varint, so 300 takes two bytes (0xAC 0x02) while any negative int, for example -1,
    /// takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"platform_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int platform_id
    {
      get { return _platform_id; }
      set { _platform_id = value; }
    }

    /// <summary>
    /// Optional string at field 3. An empty sign is omitted from the payload, and the receiver then
    /// sees "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sign
    {
      get { return _sign; }
      set { _sign = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"device_imei", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string device_imei
    {
      get { return _device_imei; }
      set { _device_imei = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"screen_size", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string screen_size
    {
      get { return _screen_size; }
      set { _screen_size = value; }
    }

    /// <summary>
    /// Required, so a channel_id of 0 is still sent explicitly, as the two bytes 0x30 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"channel_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int channel_id
    {
      get { return _channel_id; }
      set { _channel_id = value; }
    }

    /// <summary>
    /// Required varint at field 7. Its value range is the full Int32, and negative values cost ten
    /// bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"r2_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int r2_time
    {
      get { return _r2_time; }
      set { _r2_time = value; }
    }

    /// <summary>
    /// Field 8 still fits a one-byte key, because field numbers 1 to 15 encode the key in a single
    /// byte: (8 &lt;&lt; 3) | 2 = 0x42.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"app_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string app_id
    {
      get { return _app_id; }
      set { _app_id = value; }
    }

    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls while reading and writing. It
    /// passes the field by ref, so Extensible.GetExtensionObject can create the store on first
    /// demand when createIfMissing is true. With false and nothing stored, it returns null.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Login reply holding a result code and a 64-bit user id. Both fields are required, so the
  /// payload is never empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ls2c_login_ret")]
  public class ls2c_login_ret : global::ProtoBuf.IExtensible
  {
    private int _result;
    /// <summary>
    /// Int64 varint, so positive ids up to 2^63 - 1 take at most nine bytes, and negative values
    /// take ten.
    /// </summary>
    private long _user_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long user_id
    {
      get { return _user_id; }
      set { _user_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Registration request made of four optional strings. If all four are "", the message serializes
  /// to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2ls_register_test")]
  public class c2ls_register_test : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field numbers are per message. device_imei is field 1 here but field 4 in c2ls_login_test,
    /// so the two messages cannot be decoded as each other.
    /// </summary>
    private string _device_imei = "";
    private string _account = "";
    private string _sign = "";
    private string _idfa = "";
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"device_imei", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string device_imei
    {
      get { return _device_imei; }
      set { _device_imei = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sign
    {
      get { return _sign; }
      set { _sign = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"idfa", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string idfa
    {
      get { return _idfa; }
      set { _idfa = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Registration reply. result and type are always written, while account and sign are written
  /// only when not "".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ls2c_register_ret")]
  public class ls2c_register_ret : global::ProtoBuf.IExtensible
  {
    private int _result;
    private string _account = "";
    private int _type;
    private string _sign = "";
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }

    /// <summary>
    /// Required int at field 3. It is sent even when 0, so the receiver always gets an explicit
    /// value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sign
    {
      get { return _sign; }
      set { _sign = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries no declared fields. Without extension data it serializes to zero bytes, so nothing in
  /// the payload tells it apart from any other empty message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2ls_request_game_server_list")]
  public class c2ls_request_game_server_list : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Server list reply: a repeated gameserverinfo and one required int.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ls2c_gameserverlist_ret")]
  public class ls2c_gameserverlist_ret : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and created up front, so game_servers is never null. protobuf-net
    /// appends decoded entries to it, and deserializing into an instance that already holds entries
    /// adds to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<gameserverinfo> _game_servers = new global::System.Collections.Generic.List<gameserverinfo>();
    private int _last_game_server;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Repeated message field with no setter. Each entry is written as its own length-delimited
    /// field 1, in list order, and an empty list writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"game_servers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<gameserverinfo> game_servers
    {
      get { return _game_servers; }
    }

    /// <summary>
    /// Required int at field 2, always present on the wire, even when the list is empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"last_game_server", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int last_game_server
    {
      get { return _last_game_server; }
      set { _last_game_server = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry of the server list. It is only ever nested inside ls2c_gameserverlist_ret here,
  /// never sent alone.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gameserverinfo")]
  public class gameserverinfo : global::ProtoBuf.IExtensible
  {
    private string _region_name = "";
    private int _id;
    private int _level;
    private string _name = "";
    private int _state;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"region_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string region_name
    {
      get { return _region_name; }
      set { _region_name = value; }
    }

    /// <summary>
    /// id, level and state are required and always written. region_name and name are optional and
    /// skipped when "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single required int. A server_id of 5 encodes as the two bytes 0x08 0x05.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2ls_request_sel_gameserver")]
  public class c2ls_request_sel_gameserver : global::ProtoBuf.IExtensible
  {
    private int _server_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int server_id
    {
      get { return _server_id; }
      set { _server_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Server selection reply. Five fields are required ints or optional strings, and the layout runs
  /// from field 1 to field 6.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ls2c_sel_gameserver_ret")]
  public class ls2c_sel_gameserver_ret : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    /// <summary>
    /// Optional string. When ip is "", it is left out and read back as "".
    /// </summary>
    private string _ip = "";
    private int _port;
    private int _queue_rank;
    private int _queue_time;
    private string _sign = "";
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ip
    {
      get { return _ip; }
      set { _ip = value; }
    }

    /// <summary>
    /// Required varint. A port such as 8080 is below 16384, so it fits in two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"port", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int port
    {
      get { return _port; }
      set { _port = value; }
    }

    /// <summary>
    /// queue_rank and queue_time are required. A value of 0 is therefore transmitted rather than
    /// inferred from absence.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"queue_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int queue_rank
    {
      get { return _queue_rank; }
      set { _queue_rank = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"queue_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int queue_time
    {
      get { return _queue_time; }
      set { _queue_time = value; }
    }

    /// <summary>
    /// Optional string at field 6, omitted when empty, as the other sign fields are.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sign
    {
      get { return _sign; }
      set { _sign = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single required int. Because it is always written, even hide = 0 produces the two bytes 0x08
  /// 0x00, not an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ls2c_hide")]
  public class ls2c_hide : global::ProtoBuf.IExtensible
  {
    private int _hide;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hide
    {
      get { return _hide; }
      set { _hide = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same shape as ls2c_hide: one required int at field 1, never omitted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ls2c_pay_type")]
  public class ls2c_pay_type : global::ProtoBuf.IExtensible
  {
    private int _pay_type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pay_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pay_type
    {
      get { return _pay_type; }
      set { _pay_type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Game login request. account_id is a 64-bit varint at field 1, sign is optional, and version is
  /// required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_login")]
  public class c2gs_login : global::ProtoBuf.IExtensible
  {
    private long _account_id;
    private string _sign = "";
    private int _version;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Int64 on the wire. Its field number and type must stay in step with the peer's decoder, or
    /// the id will be misread.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long account_id
    {
      get { return _account_id; }
      set { _account_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sign
    {
      get { return _sign; }
      set { _sign = value; }
    }

    /// <summary>
    /// Required int. A version of 0 is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int version
    {
      get { return _version; }
      set { _version = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reply carrying a required result code and a repeated player_info list at field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_login_ret")]
  public class gs2c_login_ret : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    /// <summary>
    /// Created with the instance and exposed without a setter, so readers never get null. Decoding
    /// adds the entries in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<player_info> _player_list = new global::System.Collections.Generic.List<player_info>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<player_info> player_list
    {
      get { return _player_list; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Role summary, nested as a list in gs2c_login_ret, gs2c_return_select_role and
  /// gs2c_delete_player_ret, and as a single value in gs2c_create_player_ret. Changing its field
  /// numbers affects all four replies.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"player_info")]
  public class player_info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// 64-bit varint at field 1. It is the same type as c2gs_enter_game.player_id.
    /// </summary>
    private long _player_id;
    private string _name = "";
    private int _level;
    private int _career;
    private int _sex;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    /// <summary>
    /// Optional name. An empty string is skipped on write and read back as "".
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

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only the role list. With an empty list and no extension data, it serializes to zero
  /// bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_return_select_role")]
  public class gs2c_return_select_role : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<player_info> _player_list = new global::System.Collections.Generic.List<player_info>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<player_info> player_list
    {
      get { return _player_list; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same layout as gs2c_login_ret: a required ret_code at field 1 and the player_info list at
  /// field 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_delete_player_ret")]
  public class gs2c_delete_player_ret : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    private readonly global::System.Collections.Generic.List<player_info> _player_list = new global::System.Collections.Generic.List<player_info>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<player_info> player_list
    {
      get { return _player_list; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Creation reply with a required code and an optional nested player_info.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_create_player_ret")]
  public class gs2c_create_player_ret : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    /// <summary>
    /// Has no initializer, unlike the lists, so player stays null when field 2 is absent from the
    /// incoming bytes. Readers must check for null.
    /// </summary>
    private player_info _player;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    /// <summary>
    /// Optional nested message, written as a length-delimited field 2 holding player_info's own
    /// encoded fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public player_info player
    {
      get { return _player; }
      set { _player = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single required int key at field 1, always present.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_reconnect_key")]
  public class gs2c_reconnect_key : global::ProtoBuf.IExtensible
  {
    private int _key;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int key
    {
      get { return _key; }
      set { _key = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single required result code. 0 is written as 0x08 0x00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_reconnect")]
  public class gs2c_reconnect : global::ProtoBuf.IExtensible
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

  /// <summary>
  /// Creation request. name is optional and skipped when "", while career is always written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_create_player")]
  public class c2gs_create_player : global::ProtoBuf.IExtensible
  {
    private string _name = "";
    private int _career;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int career
    {
      get { return _career; }
      set { _career = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// No declared fields. Like c2ls_request_game_server_list, it encodes to an empty payload.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_return_select_role")]
  public class c2gs_return_select_role : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single required Int64. It uses the same number type as player_info.player_id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_enter_game")]
  public class c2gs_enter_game : global::ProtoBuf.IExtensible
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
  /// Game entry reply. All five ints are required, so each is always written as a varint.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_enter_game_ret")]
  public class gs2c_enter_game_ret : global::ProtoBuf.IExtensible
  {
    private int _map_data_id;
    /// <summary>
    /// x, y and z are plain TwosComplement varints, so a negative coordinate costs ten bytes rather
    /// than the shorter zig-zag form.
    /// </summary>
    private int _x;
    private int _y;
    private int _z;
    private int _rank_open;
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
    /// Required int at field 5. It is written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"rank_open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank_open
    {
      get { return _rank_open; }
      set { _rank_open = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Heartbeat request carrying one required Int64 at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_heart_beat")]
  public class c2gs_heart_beat : global::ProtoBuf.IExtensible
  {
    private long _servertime;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"servertime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long servertime
    {
      get { return _servertime; }
      set { _servertime = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Heartbeat reply with the same layout as c2gs_heart_beat: field 1, Int64, required. Bytes from
  /// one decode as the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_heart_beat")]
  public class gs2c_heart_beat : global::ProtoBuf.IExtensible
  {
    private long _servertime;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"servertime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long servertime
    {
      get { return _servertime; }
      set { _servertime = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
}
