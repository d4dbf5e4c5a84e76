/*
 * Protobuf-net contracts for activity, sign-in, title, pay-rank, offline-experience,
 * resource-recovery and treasure-hunt messages. Some come in pairs that share field numbers, such
 * as an award request whose id and order reappear beside a ret result. Each class keeps its values
 * in private fields behind properties tagged with wire numbers, and those numbers and their data
 * formats, not the names, decide the bytes. Repeated fields are readonly lists built with the
 * object and filled in place by the serializer, so they read empty, never null, when absent. Each
 * class also keeps undeclared fields in a lazily created extension object.
 */
namespace ProtoNetWorkMessage
{
  /// <summary>
  /// Message holding one type code and any number of active_id_info entries. An incoming message
  /// with no entries leaves ids empty, not null.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_active_info")]
  public class gs2c_active_info : global::ProtoBuf.IExtensible
  {
    private int _type;
    /// <summary>
    /// Created once and exposed without a setter, so protobuf-net adds decoded entries to this same
    /// instance. Merging a second message into an existing object appends to the entries already
    /// there instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<active_id_info> _ids = new global::System.Collections.Generic.List<active_id_info>();
    /// <summary>
    /// Holds fields this contract does not declare, so they survive a decode and re-encode. It
    /// stays null until protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// IsRequired makes protobuf-net write type even when it is 0. TwosComplement encodes it as a
    /// plain varint, so 5 takes one byte and any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Each entry is written as its own length-delimited submessage under field 2, and list order
    /// is wire order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<active_id_info> ids
    {
      // No setter: the serializer reaches the list only through this getter and adds to it.
      get { return _ids; }
    }

    /// <summary>
    /// Explicit IExtensible member. Extensible.GetExtensionObject fills extensionObject through the
    /// ref only when createIfMissing is true, and otherwise may hand back null.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry of gs2c_active_info.ids: an id and three more ints, all required, so each one is on
  /// the wire even when it is zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"active_id_info")]
  public class active_id_info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing fields start at 0, which is also what the properties return for an object built in
    /// code without setting them.
    /// </summary>
    private int _id;
    private int _start_time;
    private int _end_time;
    private int _extendshowtime;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Held as a 32-bit int, so no value above 2147483647 can be carried. This contract fixes no
    /// unit for it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int start_time
    {
      get { return _start_time; }
      set { _start_time = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }

    /// <summary>
    /// Field 4 is required like the other three, so a zero here is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"extendshowtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int extendshowtime
    {
      get { return _extendshowtime; }
      set { _extendshowtime = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request naming an entry by id and an order within it. gs2c_get_active_award answers with the
  /// same field numbers 1 and 2 and adds ret at field 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_active_award")]
  public class c2gs_get_active_award : global::ProtoBuf.IExtensible
  {
    private int _id;
    private int _order;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Required, so an order of 0 is sent rather than left out; the receiver can tell 0 apart from
    /// a missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int order
    {
      get { return _order; }
      set { _order = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only a list of title_info entries. A message with no titles and no kept unknown fields
  /// encodes to an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_open_title")]
  public class gs2c_open_title : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// An empty list after decoding means no titles were sent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<title_info> _title_list = new global::System.Collections.Generic.List<title_info>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"title_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<title_info> title_list
    {
      get { return _title_list; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One title entry whose field numbers run value 1, state 2, id 3. In most other entries here id
  /// is field 1, and renumbering this one to match them would stop it decoding what the sender
  /// writes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"title_info")]
  public class title_info : global::ProtoBuf.IExtensible
  {
    private int _value;
    private int _state;
    private int _id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }

    /// <summary>
    /// state is a bare int with no enum tied to it in this contract, so any value the sender writes
    /// is accepted as is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    /// <summary>
    /// id sits at field 3 even though other messages use field 1 for their id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single required title id at field 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_title")]
  public class gs2c_get_title : global::ProtoBuf.IExtensible
  {
    private int _title_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int title_id
    {
      get { return _title_id; }
      set { _title_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Sign-in request holding only an order. gs2c_get_sign_in_award puts its order at field 2, after
  /// ret at field 1, so this field number does not carry over.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_sign_in_award")]
  public class c2gs_get_sign_in_award : global::ProtoBuf.IExtensible
  {
    private int _order;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int order
    {
      get { return _order; }
      set { _order = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Code request: id is an optional string and type a required int.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_cdk_code")]
  public class c2gs_cdk_code : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as an empty string, so a message whose id was never sent reads back as empty, not
    /// null.
    /// </summary>
    private string _id = "";
    private int _type;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// With IsRequired false and a DefaultValue of the empty string, protobuf-net leaves id off the
    /// wire when it is empty. A decoder that does not see it keeps the initial empty string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// Required even though id is optional, so a message with an empty id still carries type.
    /// </summary>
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
  /// Request carrying one required id at field 1 and nothing else.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_rank_reward_info")]
  public class c2gs_rank_reward_info : global::ProtoBuf.IExtensible
  {
    private int _id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// List of pay_rank_info rows in wire order. Nothing in this class sorts them by rank or checks
  /// for gaps.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pay_rank_info")]
  public class gs2c_pay_rank_info : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<pay_rank_info> _infos = new global::System.Collections.Generic.List<pay_rank_info>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pay_rank_info> infos
    {
      get { return _infos; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One row of a pay ranking. Every field except name is required, so zeros are written for those
  /// fields.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pay_rank_info")]
  public class pay_rank_info : global::ProtoBuf.IExtensible
  {
    private int _rank;
    private string _name = "";
    private int _career;
    private int _fight;
    private int _level;
    private int _totalAmount;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// rank is kept exactly as sent, with no check here that ranks are unique or consecutive.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    /// <summary>
    /// Optional with an empty-string default, so an empty name is not written, and an absent one
    /// reads back as the initial empty string.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int career
    {
      get { return _career; }
      set { _career = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fight
    {
      get { return _fight; }
      set { _fight = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// totalAmount is a 32-bit int, so no sum above 2147483647 can be represented.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"totalAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int totalAmount
    {
      get { return _totalAmount; }
      set { _totalAmount = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Offline-experience message with two required ints and a list of item_data entries at field 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_offline_exp")]
  public class gs2c_offline_exp : global::ProtoBuf.IExtensible
  {
    private int _offline_time;
    private int _offline_exp;
    private readonly global::System.Collections.Generic.List<item_data> _items = new global::System.Collections.Generic.List<item_data>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Both offline_time and offline_exp are required, so zero values are still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"offline_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int offline_time
    {
      get { return _offline_time; }
      set { _offline_time = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"offline_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int offline_exp
    {
      get { return _offline_exp; }
      set { _offline_exp = value; }
    }

    /// <summary>
    /// Each item_data is written separately under field 3. The list is empty, not null, when none
    /// arrive.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<item_data> items
    {
      get { return _items; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request holding one required type int.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_offline_exp")]
  public class c2gs_get_offline_exp : global::ProtoBuf.IExtensible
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
  /// Declares no fields, so it encodes to zero bytes unless it kept unknown fields from an earlier
  /// decode. Only its message type tells the receiver anything.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_offline_exp")]
  public class gs2c_get_offline_exp : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// List of recovery_info entries, each a count and an id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_resource_recovery_info")]
  public class gs2c_resource_recovery_info : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<recovery_info> _info = new global::System.Collections.Generic.List<recovery_info>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<recovery_info> info
    {
      get { return _info; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Entry with count at field 1 and id at field 2. Other entries here put id first, so the numbers
  /// cannot be copied between them.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"recovery_info")]
  public class recovery_info : global::ProtoBuf.IExtensible
  {
    private int _count;
    private int _id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Single-entry request with one id, its money_type and a recovery_type, all required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_resource_recovery_commen")]
  public class c2gs_resource_recovery_commen : global::ProtoBuf.IExtensible
  {
    private int _id;
    private int _money_type;
    private int _recovery_type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"money_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money_type
    {
      get { return _money_type; }
      set { _money_type = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"recovery_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int recovery_type
    {
      get { return _recovery_type; }
      set { _recovery_type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Batch form of c2gs_resource_recovery_commen. Each id_list_info pairs an id with its
  /// money_type, while one recovery_type is sent once for the whole message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_resource_recovery_akey")]
  public class c2gs_resource_recovery_akey : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1 repeats once per entry, so an empty list sends only recovery_type.
    /// </summary>
    private readonly global::System.Collections.Generic.List<id_list_info> _id_money_info = new global::System.Collections.Generic.List<id_list_info>();
    private int _recovery_type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"id_money_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<id_list_info> id_money_info
    {
      get { return _id_money_info; }
    }

    /// <summary>
    /// Field 2 here, but field 3 in the single-entry request, so the two messages cannot be read
    /// with each other's contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"recovery_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int recovery_type
    {
      get { return _recovery_type; }
      set { _recovery_type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Per-entry pair for c2gs_resource_recovery_akey. Its numbers match id 1 and money_type 2 in
  /// c2gs_resource_recovery_commen.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"id_list_info")]
  public class id_list_info : global::ProtoBuf.IExtensible
  {
    private int _id;
    private int _money_type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"money_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money_type
    {
      get { return _money_type; }
      set { _money_type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Empty request: no declared fields, so the body is empty and only the message type matters.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_treasure_hunt_init")]
  public class c2gs_treasure_hunt_init : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Treasure-hunt state: the shown items, a required score, an optional pay_item and two repeated
  /// int lists.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_treasure_hunt_init")]
  public class gs2c_treasure_hunt_init : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<treasure_show_item> _items = new global::System.Collections.Generic.List<treasure_show_item>();
    private int _player_score;
    /// <summary>
    /// Optional submessage with no initializer, so it stays null when the sender leaves it out.
    /// Read it only after a null check.
    /// </summary>
    private item_data _pay_item;
    /// <summary>
    /// Neither int list sets IsPacked, so protobuf-net writes each value under its own tag. Nothing
    /// here ties hunt_type and exchange_rate to the same length.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _hunt_type = new global::System.Collections.Generic.List<int>();
    private readonly global::System.Collections.Generic.List<int> _exchange_rate = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<treasure_show_item> items
    {
      get { return _items; }
    }

    /// <summary>
    /// Required, so a score of 0 is still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"player_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_score
    {
      get { return _player_score; }
      set { _player_score = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pay_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public item_data pay_item
    {
      get { return _pay_item; }
      set { _pay_item = value; }
    }

    [global::ProtoBuf.ProtoMember(4, Name=@"hunt_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> hunt_type
    {
      get { return _hunt_type; }
    }

    [global::ProtoBuf.ProtoMember(5, Name=@"exchange_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> exchange_rate
    {
      get { return _exchange_rate; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Shown item with item_data_id and cnt, both required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"treasure_show_item")]
  public class treasure_show_item : global::ProtoBuf.IExtensible
  {
    private int _item_data_id;
    private int _cnt;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_data_id
    {
      get { return _item_data_id; }
      set { _item_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cnt
    {
      get { return _cnt; }
      set { _cnt = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// List of treasure_depot_item entries, empty when none are sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_treasure_hunt_depot_init")]
  public class gs2c_treasure_hunt_depot_init : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<treasure_depot_item> _items = new global::System.Collections.Generic.List<treasure_depot_item>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<treasure_depot_item> items
    {
      get { return _items; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Depot entry with four required ints, so every one of them is written even when it is zero.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"treasure_depot_item")]
  public class treasure_depot_item : global::ProtoBuf.IExtensible
  {
    private int _item_id;
    private int _item_num;
    private int _item_binding;
    private int _item_index;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_num
    {
      get { return _item_num; }
      set { _item_num = value; }
    }

    /// <summary>
    /// item_binding is an int, not a bool, so it can carry values other than 0 and 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"item_binding", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_binding
    {
      get { return _item_binding; }
      set { _item_binding = value; }
    }

    /// <summary>
    /// item_index is decoded from field 4 on its own, separate from the entry's place in the list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"item_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_index
    {
      get { return _item_index; }
      set { _item_index = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request with type and price_type, both required at fields 1 and 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_treasure_hunt_start")]
  public class c2gs_treasure_hunt_start : global::ProtoBuf.IExtensible
  {
    private int _type;
    private int _price_type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"price_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price_type
    {
      get { return _price_type; }
      set { _price_type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Result holding ret and a single item_id and item_num, so one message describes at most one
  /// item, not a list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_treasure_hunt_start")]
  public class gs2c_treasure_hunt_start : global::ProtoBuf.IExtensible
  {
    private int _ret;
    private int _item_id;
    private int _item_num;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret
    {
      get { return _ret; }
      set { _ret = value; }
    }

    /// <summary>
    /// item_id and item_num are required, so a result that only reports ret still carries zeros for
    /// them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_num
    {
      get { return _item_num; }
      set { _item_num = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Empty request whose body holds nothing but kept unknown fields, if any.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_treasure_hunt_end")]
  public class c2gs_treasure_hunt_end : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Request carrying one optional guide string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_new_handler_guide")]
  public class c2gs_new_handler_guide : global::ProtoBuf.IExtensible
  {
    private string _guide = "";
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Not written when it equals the empty-string default, and it reads back as empty when absent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guide
    {
      get { return _guide; }
      set { _guide = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  // An activity's progress (state) and its taken prizes (prize_state, bit n for the prize of order n).
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_active_state")]
  public class gs2c_active_state : global::ProtoBuf.IExtensible
  {
    private int _id;
    private int _state;
    /// <summary>
    /// Kept as a signed int. With TwosComplement, a value that has bit 31 set is negative on the
    /// wire and takes ten bytes.
    /// </summary>
    private int _prize_state;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// state is required, so 0 is written rather than dropped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"prize_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int prize_state
    {
      get { return _prize_state; }
      set { _prize_state = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  // The month's sign-in: signed days (sign, bit n for day n), today's order, the streak and the taken streak rewards (bits by streak day).
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_sign_in_info")]
  public class gs2c_sign_in_info : global::ProtoBuf.IExtensible
  {
    private int _sign;
    private int _order;
    private int _serial_days;
    private int _serial_sign;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Stored as one int, so it can carry at most 32 separate flags.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sign
    {
      get { return _sign; }
      set { _sign = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int order
    {
      get { return _order; }
      set { _order = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"serial_days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int serial_days
    {
      get { return _serial_days; }
      set { _serial_days = value; }
    }

    /// <summary>
    /// serial_sign at field 4 is separate from serial_days at field 3. Both are required, so zeros
    /// are still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"serial_sign", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int serial_sign
    {
      get { return _serial_sign; }
      set { _serial_sign = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  // Answer to c2gs_get_sign_in_award: ret 1 when the day was signed.
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_sign_in_award")]
  public class gs2c_get_sign_in_award : global::ProtoBuf.IExtensible
  {
    private int _ret;
    private int _order;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// ret is field 1 here but field 3 in gs2c_get_active_award. Decoders match by number, so
    /// neither message can be read with the other's contract.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret
    {
      get { return _ret; }
      set { _ret = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int order
    {
      get { return _order; }
      set { _order = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  // Answer to c2gs_get_active_award: ret 1 when the prize was given.
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_active_award")]
  public class gs2c_get_active_award : global::ProtoBuf.IExtensible
  {
    private int _id;
    private int _order;
    private int _ret;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// id and order reuse the request's field numbers 1 and 2, so a caller can match this answer to
    /// the c2gs_get_active_award it sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int order
    {
      get { return _order; }
      set { _order = value; }
    }

    /// <summary>
    /// Required, so a ret of 0 is still written and decoded as 0 rather than left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret
    {
      get { return _ret; }
      set { _ret = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
}

// PrizeNode.cs names this request without importing ProtoNetWorkMessage; a class deriving from
// the namespaced one would not serialize, so this twin repeats its contract field for field.
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_active_award")]
public class c2gs_get_active_award : global::ProtoBuf.IExtensible
{
  private int _id;
  private int _order;
  private global::ProtoBuf.IExtension extensionObject;

  /// <summary>
  /// Field numbers 1 and 2 with TwosComplement match ProtoNetWorkMessage.c2gs_get_active_award, so
  /// both classes write the same bytes for the same id and order. Changing one without the other
  /// would make them differ.
  /// </summary>
  [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int id
  {
    get { return _id; }
    set { _id = value; }
  }

  /// <summary>
  /// Required like id, so an order of 0 is still sent.
  /// </summary>
  [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  public int order
  {
    get { return _order; }
    set { _order = value; }
  }

  /// <summary>
  /// This twin has its own extensionObject, so unknown fields it keeps are not shared with the
  /// namespaced class.
  /// </summary>
  ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
  { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
}
