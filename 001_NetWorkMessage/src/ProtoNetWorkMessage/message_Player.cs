/*
 * Defines the protobuf-net message contracts for player properties, money, time cards, buffs,
 * skills and a few player actions. Each class is a plain data holder whose getters and setters
 * only read and write a backing field. protobuf-net reads the ProtoContract and ProtoMember
 * attributes to map each property to a numbered wire field. The skill-effect messages nest:
 * gs2c_skill_effect and gs2c_role_effect hold lists of skill_effect, each of which holds a list of
 * role_effect_info, and gs2c_time_card_info holds time_card_info entries. No class shares state or
 * needs a call order: a message is filled in, serialized, and rebuilt by the serializer on the
 * other side.
 */
namespace ProtoNetWorkMessage
{
  /// <summary>
  /// Carries one property change as a type code, a 64-bit value and a deadlineEvent number. All
  /// three are required, so protobuf-net writes them even when they are zero. For example, type=1,
  /// value=0, deadlineEvent=0 still produces the six bytes 08 01 10 00 18 00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_player_single_property")]
  public class gs2c_player_single_property : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing fields start at zero, so a message built without setting a property sends zero for
    /// that field.
    /// </summary>
    private int _type;
    private long _value;
    private int _deadlineEvent;
    /// <summary>
    /// Holds fields that were unknown when a message was deserialized, so they can be written back
    /// out; stays null until the serializer asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// TwosComplement is plain varint encoding: a small non-negative value takes one byte, but a
    /// negative int is sign-extended to 64 bits and takes ten bytes. Tag 1 must not change, or
    /// peers built against this layout will read the value into the wrong field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long value
    {
      get { return _value; }
      set { _value = value; }
    }

    /// <summary>
    /// deadlineEvent is a 32-bit int even though value beside it is a long.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"deadlineEvent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int deadlineEvent
    {
      get { return _deadlineEvent; }
      set { _deadlineEvent = value; }
    }

    /// <summary>
    /// Explicit interface implementation that protobuf-net calls to store or fetch unknown fields;
    /// Extensible.GetExtensionObject creates the object through the ref to the field only when
    /// createIfMissing is true.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same property payload as gs2c_player_single_property, with player_id added at tag 1, which
  /// moves type, value and deadlineEvent to tags 2 to 4. The two contracts therefore cannot be
  /// parsed as each other: every field would land one tag off.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_player_single_property_sync")]
  public class gs2c_player_single_property_sync : global::ProtoBuf.IExtensible
  {
    private long _player_id;
    private int _type;
    private long _value;
    private int _deadlineEvent;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// player_id is a long, so ids above 2,147,483,647 fit; a positive id of that size takes five
    /// varint bytes, since each byte holds seven bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    /// <summary>
    /// Tag 2 here but tag 1 in the non-sync class; code that copies between the two must go by
    /// property name, not by tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long value
    {
      get { return _value; }
      set { _value = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"deadlineEvent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int deadlineEvent
    {
      get { return _deadlineEvent; }
      set { _deadlineEvent = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Snapshot of nineteen int combat stats at tags 1 to 19, all required, so every message writes
  /// all nineteen fields even when most are zero. Top and bottom pairs are separate fields, and the
  /// setters accept any pair without comparing the two.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_player_fight_property")]
  public class gs2c_player_fight_property : global::ProtoBuf.IExtensible
  {
    private int _fight;
    private int _phy_attack_top;
    private int _phy_attack_bottom;
    private int _magic_attack_top;
    private int _magic_attack_bottom;
    private int _dow_attack_top;
    private int _dow_attack_bottom;
    private int _phy_defence;
    private int _magic_defence;
    private int _dodge;
    private int _hit;
    private int _crit;
    private int _crit_damage;
    private int _resist;
    private int _ductility;
    private int _suck;
    private int _attack_speed;
    private int _rebound;
    private int _ignore_def;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Tags 1 to 15 fit their field key, (tag &lt;&lt; 3) | 0, in one byte: tag 1 gives 0x08 and
    /// tag 15 gives 0x78.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fight
    {
      get { return _fight; }
      set { _fight = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"phy_attack_top", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int phy_attack_top
    {
      get { return _phy_attack_top; }
      set { _phy_attack_top = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"phy_attack_bottom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int phy_attack_bottom
    {
      get { return _phy_attack_bottom; }
      set { _phy_attack_bottom = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"magic_attack_top", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int magic_attack_top
    {
      get { return _magic_attack_top; }
      set { _magic_attack_top = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"magic_attack_bottom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int magic_attack_bottom
    {
      get { return _magic_attack_bottom; }
      set { _magic_attack_bottom = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"dow_attack_top", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dow_attack_top
    {
      get { return _dow_attack_top; }
      set { _dow_attack_top = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"dow_attack_bottom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dow_attack_bottom
    {
      get { return _dow_attack_bottom; }
      set { _dow_attack_bottom = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"phy_defence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int phy_defence
    {
      get { return _phy_defence; }
      set { _phy_defence = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"magic_defence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int magic_defence
    {
      get { return _magic_defence; }
      set { _magic_defence = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dodge
    {
      get { return _dodge; }
      set { _dodge = value; }
    }

    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hit
    {
      get { return _hit; }
      set { _hit = value; }
    }

    [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int crit
    {
      get { return _crit; }
      set { _crit = value; }
    }

    [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"crit_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int crit_damage
    {
      get { return _crit_damage; }
      set { _crit_damage = value; }
    }

    [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"resist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resist
    {
      get { return _resist; }
      set { _resist = value; }
    }

    [global::ProtoBuf.ProtoMember(15, IsRequired = true, Name=@"ductility", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ductility
    {
      get { return _ductility; }
      set { _ductility = value; }
    }

    /// <summary>
    /// From tag 16 the key needs two bytes: 16 &lt;&lt; 3 = 128 encodes as 0x80 0x01. So suck,
    /// attack_speed, rebound and ignore_def each cost one extra byte per message.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"suck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int suck
    {
      get { return _suck; }
      set { _suck = value; }
    }

    [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"attack_speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attack_speed
    {
      get { return _attack_speed; }
      set { _attack_speed = value; }
    }

    [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"rebound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rebound
    {
      get { return _rebound; }
      set { _rebound = value; }
    }

    /// <summary>
    /// ignore_def's key is 19 &lt;&lt; 3 = 152, written as 0x98 0x01. A new stat must take tag 20
    /// or above, since renumbering existing tags breaks peers built against this layout.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"ignore_def", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ignore_def
    {
      get { return _ignore_def; }
      set { _ignore_def = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reports one currency as money_type plus money_value. The value is a 32-bit int, ranging from
  /// -2,147,483,648 to 2,147,483,647, which is narrower than the long value in
  /// gs2c_player_single_property.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_money_changed")]
  public class gs2c_money_changed : global::ProtoBuf.IExtensible
  {
    private int _money_type;
    private int _money_value;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"money_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money_type
    {
      get { return _money_type; }
      set { _money_type = value; }
    }

    /// <summary>
    /// A money_value of 100 encodes as 10 64 (key for tag 2, then 0x64); any negative amount takes
    /// ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"money_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money_value
    {
      get { return _money_value; }
      set { _money_value = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps a list of time_card_info. The list has no IsRequired flag, so an empty list writes no
  /// bytes and the receiver gets an empty list from the field initializer.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_time_card_info")]
  public class gs2c_time_card_info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// readonly and created at construction. Since the property has no setter, protobuf-net adds
    /// each decoded element to this existing instance, and senders fill it with Add instead of
    /// assigning a list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<time_card_info> _time_card_infos = new global::System.Collections.Generic.List<time_card_info>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// DataFormat.Default on a list of contracts writes each element as its own length-delimited
    /// tag 1 entry, in list order, so the receiver rebuilds the same order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"time_card_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<time_card_info> time_card_infos
    {
      get { return _time_card_infos; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry of gs2c_time_card_info: a card type and left_day, both required ints and written
  /// even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"time_card_info")]
  public class time_card_info : global::ProtoBuf.IExtensible
  {
    private int _type;
    private int _left_day;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"left_day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int left_day
    {
      get { return _left_day; }
      set { _left_day = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Describes a buff being applied: buff_id and power_percent as ints, duration and total_time as
  /// longs. The class stores them as given and does not relate duration to total_time.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_buffer_attach")]
  public class gs2c_buffer_attach : global::ProtoBuf.IExtensible
  {
    private int _buff_id;
    /// <summary>
    /// A duration of 1,000 encodes as the two varint bytes E8 07: the low seven bits with the
    /// continuation bit set, then 1000 &gt;&gt; 7 = 7.
    /// </summary>
    private long _duration;
    private long _total_time;
    /// <summary>
    /// Stored with no range check, so values above 100 or below 0 pass through unchanged.
    /// </summary>
    private int _power_percent;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buff_id
    {
      get { return _buff_id; }
      set { _buff_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long duration
    {
      get { return _duration; }
      set { _duration = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"total_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long total_time
    {
      get { return _total_time; }
      set { _total_time = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"power_percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power_percent
    {
      get { return _power_percent; }
      set { _power_percent = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries only buff_id, with the same name, int type and tag 1 that gs2c_buffer_attach uses for
  /// it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_buffer_remove")]
  public class gs2c_buffer_remove : global::ProtoBuf.IExtensible
  {
    private int _buff_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buff_id
    {
      get { return _buff_id; }
      set { _buff_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Fields are casterid, skillid, targetid and time at tags 1 to 4. c2gs_use_skill puts skill_id
  /// at tag 1 and has no caster, so the two layouts cannot be parsed as each other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_use_skill")]
  public class gs2c_use_skill : global::ProtoBuf.IExtensible
  {
    private long _casterid;
    private int _skillid;
    private long _targetid;
    private long _time;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"casterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long casterid
    {
      get { return _casterid; }
      set { _casterid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillid
    {
      get { return _skillid; }
      set { _skillid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long targetid
    {
      get { return _targetid; }
      set { _targetid = value; }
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
  /// Top of a three-level tree: each skill_effect in effectList names one targetid and holds its
  /// own role_effect_info list. So one cast reaching two targets with two effects each is one
  /// gs2c_skill_effect holding two skill_effect entries of two role_effect_info apiece.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_skill_effect")]
  public class gs2c_skill_effect : global::ProtoBuf.IExtensible
  {
    private long _casterid;
    private int _skillid;
    private long _time;
    /// <summary>
    /// readonly list. Deserializing into an existing instance appends to what it already holds, so
    /// a reused instance needs Clear before reuse.
    /// </summary>
    private readonly global::System.Collections.Generic.List<skill_effect> _effectList = new global::System.Collections.Generic.List<skill_effect>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"casterid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long casterid
    {
      get { return _casterid; }
      set { _casterid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillid
    {
      get { return _skillid; }
      set { _skillid = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    /// <summary>
    /// Tag 4 is not required: an empty effectList writes nothing, while casterid, skillid and time
    /// are always written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"effectList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<skill_effect> effectList
    {
      get { return _effectList; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// effects at tag 1 comes before targetid at tag 2. targetid is required, so it is written even
  /// when 0, while an empty effects list writes nothing.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"skill_effect")]
  public class skill_effect : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Same getter-only pattern as the outer lists: entries are added to this instance, never
    /// replaced.
    /// </summary>
    private readonly global::System.Collections.Generic.List<role_effect_info> _effects = new global::System.Collections.Generic.List<role_effect_info>();
    private long _targetid;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"effects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<role_effect_info> effects
    {
      get { return _effects; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"targetid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long targetid
    {
      get { return _targetid; }
      set { _targetid = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Two required ints, effect_type and data, stored as given with no checking of either. Each one
  /// is written as a varint after its one-byte key.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"role_effect_info")]
  public class role_effect_info : global::ProtoBuf.IExtensible
  {
    private int _effect_type;
    private int _data;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"effect_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int effect_type
    {
      get { return _effect_type; }
      set { _effect_type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int data
    {
      get { return _data; }
      set { _data = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Reuses skill_effect entries like gs2c_skill_effect, but has no casterid, skillid or time, and
  /// its list sits at tag 1 instead of tag 4.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_role_effect")]
  public class gs2c_role_effect : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<skill_effect> _effectList = new global::System.Collections.Generic.List<skill_effect>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"effectList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<skill_effect> effectList
    {
      get { return _effectList; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A skill_id paired with a place number, both required ints at tags 1 and 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"player_skill_info")]
  public class player_skill_info : global::ProtoBuf.IExtensible
  {
    private int _skill_id;
    private int _place;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int place
    {
      get { return _place; }
      set { _place = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same shape as player_skill_info, with the second field named position instead of place. Both
  /// classes use varint ints at tags 1 and 2, so they produce identical bytes for the same two
  /// numbers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_set_skill")]
  public class c2gs_set_skill : global::ProtoBuf.IExtensible
  {
    private int _skill_id;
    private int _position;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int position
    {
      get { return _position; }
      set { _position = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has no data fields, so with no extension data it serializes to zero bytes; any payload it
  /// carries can only be unknown fields kept in the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_open_skill")]
  public class c2gs_open_skill : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// recover_type is required, so it is written even when 0, as the bytes 08 00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_recover_life")]
  public class c2gs_recover_life : global::ProtoBuf.IExtensible
  {
    private int _recover_type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"recover_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int recover_type
    {
      get { return _recover_type; }
      set { _recover_type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// ret_code is the only field; the class attaches no meaning to any particular code.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_recover_life")]
  public class gs2c_recover_life : global::ProtoBuf.IExtensible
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
  /// pk_state is a plain int. The setter accepts any value, and negative values encode as ten-byte
  /// varints.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_change_pk_state")]
  public class c2gs_change_pk_state : global::ProtoBuf.IExtensible
  {
    private int _pk_state;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"pk_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pk_state
    {
      get { return _pk_state; }
      set { _pk_state = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_change_role_name")]
  public class c2gs_change_role_name : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as the empty string rather than null, so a message read without tag 1 leaves new_name
    /// empty.
    /// </summary>
    private string _new_name = "";
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// With IsRequired false and a DefaultValue that matches the initializer, protobuf-net skips
    /// the field when it equals that default. Otherwise it writes key 0x0A, a length, then the
    /// UTF-8 bytes; for example, three ASCII letters take five bytes in all. Non-ASCII characters
    /// take more bytes than characters.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"new_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string new_name
    {
      get { return _new_name; }
      set { _new_name = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// camp_id is one required int; the class does not limit which ids may be sent.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_choose_camp")]
  public class c2gs_choose_camp : global::ProtoBuf.IExtensible
  {
    private int _camp_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int camp_id
    {
      get { return _camp_id; }
      set { _camp_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// type, wing and value are three required ints at tags 1 to 3. value is an int here, unlike the
  /// long value in the property messages, so it is limited to 32 bits.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_wing_train")]
  public class gs2c_wing_train : global::ProtoBuf.IExtensible
  {
    private int _type;
    private int _wing;
    private int _value;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"wing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wing
    {
      get { return _wing; }
      set { _wing = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Carries skill_id, target_id and time but no caster field, unlike gs2c_use_skill. time is a
  /// long in both classes, so values past 2,147,483,647 fit.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_use_skill")]
  public class c2gs_use_skill : global::ProtoBuf.IExtensible
  {
    private int _skill_id;
    private long _target_id;
    private long _time;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// skill_id is an int at tag 1 here, while gs2c_use_skill sends its skillid at tag 2 after
    /// casterid.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"target_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long target_id
    {
      get { return _target_id; }
      set { _target_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

}
