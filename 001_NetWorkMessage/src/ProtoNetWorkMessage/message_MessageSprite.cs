/*
 * Defines protobuf-net message contracts whose instances are turned into and read back from
 * protobuf bytes by the library's serializer; the classes only hold data and have no logic of
 * their own. The messages nest: gs2c_player_property holds lists of player_buff_info, part_info
 * and item_info, while item_info and part_info each hold lists of stone_item_info, and item_info
 * also holds four lists of properity. c2gs_pick_up_item and gs2c_pick_up_item are small flat
 * messages that share a long item_id field. Every class implements IExtensible, so fields that no
 * member claims are kept rather than dropped. The wire layout comes from the ProtoMember tag
 * numbers, not from declaration order.
 */
namespace ProtoNetWorkMessage
    {
      /// <summary>
      /// The Name in ProtoContract sets the message name that protobuf-net uses in its schema,
      /// independent of the C# class name. This message has three required scalars and one optional
      /// one, and gs2c_player_property carries it as the elements of its buffs list.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"player_buff_info")]
      public class player_buff_info : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// The backing fields start at 0 and are only changed through the setters or by the
        /// serializer on read. Required members are written even when they hold 0, so a reader
        /// always sees these three tags.
        /// </summary>
        private int _buff_id;
        /// <summary>
        /// duration and total_time are long, but TwosComplement stores them the same way as int, as
        /// plain varints. A negative value therefore always takes ten bytes, whether the field is
        /// int or long.
        /// </summary>
        private long _duration;
        private long _total_time;
        private int _power_percent;
        /// <summary>
        /// Holds the storage for fields that arrive with tags no member declares, so they survive a
        /// read then write round trip. It stays null until the library asks for it with
        /// createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Wire key is (tag &lt;&lt; 3) | wire type; a varint has wire type 0. For example, buff_id
        /// = 5 is written as the two bytes 08 05, where 08 is (1 &lt;&lt; 3) | 0 and 05 is the
        /// varint for 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buff_id
        {
          get { return _buff_id; }
          set { _buff_id = value; }
        }

        /// <summary>
        /// Here the key is (2 &lt;&lt; 3) | 0 = 0x10. A duration of 300 becomes 10 AC 02, because
        /// 300 splits into the low seven bits 0x2C, sent as 0xAC with the continuation bit set,
        /// followed by 300 &gt;&gt; 7 = 2.
        /// </summary>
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

        /// <summary>
        /// Optional with a default of 0, so protobuf-net skips the field when it holds 0. A reader
        /// that does not see tag 4 leaves the field at its implicit 0. The skipped value and that
        /// starting value agree, which is what lets a zero round-trip as zero; changing one without
        /// the other would break that.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"power_percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int power_percent
        {
          get { return _power_percent; }
          set { _power_percent = value; }
        }

        /// <summary>
        /// Explicit interface implementation that the serializer calls. The field is passed by ref
        /// so that Extensible.GetExtensionObject can create the extension storage on first need and
        /// store it back into this instance. When createIfMissing is false and nothing was stored,
        /// it yields no object.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

      }
    
      /// <summary>
      /// Large message with tags 1 to 60. Most members are required scalars, tags 58 and 59 are
      /// optional with a default of 0, and the remaining six tags are repeated lists. The
      /// serializer writes the fields in tag order, so moving declarations around does not change
      /// the bytes, but renumbering a tag does.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_player_property")]
      public class gs2c_player_property : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// Fields are grouped here by type rather than by tag. For example, _state is tag 17, which
        /// comes after the list tags 15 and 16.
        /// </summary>
        private long _player_id;
        private string _name;
        private int _level;
        private int _speed;
        private int _career;
        private int _sex;
        private long _exp;
        private int _coin;
        private int _bind_coin;
        private int _gold;
        private int _bind_gold;
        private int _total_gold;
        private int _fight;
        private int _vip_level;
        private int _state;
        private int _pk;
        private int _pk_state;
        private int _hp;
        private int _mp;
        private int _hp_total;
        private int _mp_total;
        private int _luck;
        private int _curse;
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
        private long _league_id;
        private int _league_role;
        private string _league_name;
        private int _grid_num;
        private int _camp_id;
        private int _honor;
        private int _feats;
        private int _military_rank;
        private int _wing;
        private int _wing_value;
        private int _title;
        private int _warehouse_num;
        private int _create_time;
        /// <summary>
        /// Declaring the extension storage in the middle of the data fields has no effect on the
        /// wire, because only members marked with ProtoMember are serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        private int _team_set;
        /// <summary>
        /// All six lists are readonly and created with the instance, so they are never null. Their
        /// properties have no setter, so on read protobuf-net adds the received elements to the
        /// existing list. Reading into an instance that already holds items therefore appends to
        /// them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<player_skill_info> _skills = new global::System.Collections.Generic.List<player_skill_info>();
        private readonly global::System.Collections.Generic.List<player_buff_info> _buffs = new global::System.Collections.Generic.List<player_buff_info>();
        private readonly global::System.Collections.Generic.List<part_info> _part_infos = new global::System.Collections.Generic.List<part_info>();
        private readonly global::System.Collections.Generic.List<item_info> _equips = new global::System.Collections.Generic.List<item_info>();
        private readonly global::System.Collections.Generic.List<int> _fashionidlist = new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long player_id
        {
          get { return _player_id; }
          set { _player_id = value; }
        }

        /// <summary>
        /// Strings use DataFormat.Default, which writes a length-prefixed UTF-8 payload with wire
        /// type 2. For example, name = "abc" is written as 12 03 61 62 63, where 0x12 is (2
        /// &lt;&lt; 3) | 2 and 03 is the byte length.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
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

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int speed
        {
          get { return _speed; }
          set { _speed = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int career
        {
          get { return _career; }
          set { _career = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sex
        {
          get { return _sex; }
          set { _sex = value; }
        }

        /// <summary>
        /// exp is the one long among the currency and level fields near it. The varint width grows
        /// with the value, so small numbers stay as short as an int would.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long exp
        {
          get { return _exp; }
          set { _exp = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int coin
        {
          get { return _coin; }
          set { _coin = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"bind_coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bind_coin
        {
          get { return _bind_coin; }
          set { _bind_coin = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gold
        {
          get { return _gold; }
          set { _gold = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"bind_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bind_gold
        {
          get { return _bind_gold; }
          set { _bind_gold = value; }
        }

        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"total_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int total_gold
        {
          get { return _total_gold; }
          set { _total_gold = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"fight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fight
        {
          get { return _fight; }
          set { _fight = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = true, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int vip_level
        {
          get { return _vip_level; }
          set { _vip_level = value; }
        }

        /// <summary>
        /// A repeated message list has no IsRequired flag: an empty list writes nothing, and a
        /// missing tag reads back as an empty list. Each element is written as its own
        /// length-prefixed sub-message with key (15 &lt;&lt; 3) | 2 = 0x7A.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, Name=@"skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<player_skill_info> skills
        {
          get { return _skills; }
        }
  
        /// <summary>
        /// Each element is a full player_buff_info, with that class's required tags and its own
        /// extension storage. Elements come back in the order they were written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name=@"buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<player_buff_info> buffs
        {
          get { return _buffs; }
        }
  
        /// <summary>
        /// Scalar tags continue here after the two list tags, so the numbering mixes scalar and
        /// repeated members.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
          get { return _state; }
          set { _state = value; }
        }

        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"pk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pk
        {
          get { return _pk; }
          set { _pk = value; }
        }

        [global::ProtoBuf.ProtoMember(19, IsRequired = true, Name=@"pk_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pk_state
        {
          get { return _pk_state; }
          set { _pk_state = value; }
        }

        /// <summary>
        /// hp and mp come before hp_total and mp_total on the wire because of their lower tags. No
        /// rule in this class ties the paired values together; any check that one does not exceed
        /// the other has to live elsewhere.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hp
        {
          get { return _hp; }
          set { _hp = value; }
        }

        [global::ProtoBuf.ProtoMember(21, IsRequired = true, Name=@"mp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mp
        {
          get { return _mp; }
          set { _mp = value; }
        }

        [global::ProtoBuf.ProtoMember(22, IsRequired = true, Name=@"hp_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hp_total
        {
          get { return _hp_total; }
          set { _hp_total = value; }
        }

        [global::ProtoBuf.ProtoMember(23, IsRequired = true, Name=@"mp_total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mp_total
        {
          get { return _mp_total; }
          set { _mp_total = value; }
        }

        /// <summary>
        /// From tag 16 up, a key needs two varint bytes. Here (24 &lt;&lt; 3) | 2 = 194 is written
        /// as C2 01, once in front of each part_info element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, Name=@"part_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<part_info> part_infos
        {
          get { return _part_infos; }
        }
  
        /// <summary>
        /// Each equipped entry is a full item_info, so its stones and its four properity lists are
        /// nested one level deeper inside this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(25, Name=@"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<item_info> equips
        {
          get { return _equips; }
        }
  
        [global::ProtoBuf.ProtoMember(26, IsRequired = true, Name=@"luck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int luck
        {
          get { return _luck; }
          set { _luck = value; }
        }

        [global::ProtoBuf.ProtoMember(27, IsRequired = true, Name=@"curse", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int curse
        {
          get { return _curse; }
          set { _curse = value; }
        }

        /// <summary>
        /// The attack values come as top and bottom pairs under separate required tags. Nothing
        /// here checks that top is at least bottom.
        /// </summary>
        [global::ProtoBuf.ProtoMember(28, IsRequired = true, Name=@"phy_attack_top", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int phy_attack_top
        {
          get { return _phy_attack_top; }
          set { _phy_attack_top = value; }
        }

        [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"phy_attack_bottom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int phy_attack_bottom
        {
          get { return _phy_attack_bottom; }
          set { _phy_attack_bottom = value; }
        }

        [global::ProtoBuf.ProtoMember(30, IsRequired = true, Name=@"magic_attack_top", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int magic_attack_top
        {
          get { return _magic_attack_top; }
          set { _magic_attack_top = value; }
        }

        [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"magic_attack_bottom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int magic_attack_bottom
        {
          get { return _magic_attack_bottom; }
          set { _magic_attack_bottom = value; }
        }

        [global::ProtoBuf.ProtoMember(32, IsRequired = true, Name=@"dow_attack_top", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dow_attack_top
        {
          get { return _dow_attack_top; }
          set { _dow_attack_top = value; }
        }

        [global::ProtoBuf.ProtoMember(33, IsRequired = true, Name=@"dow_attack_bottom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dow_attack_bottom
        {
          get { return _dow_attack_bottom; }
          set { _dow_attack_bottom = value; }
        }

        [global::ProtoBuf.ProtoMember(34, IsRequired = true, Name=@"phy_defence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int phy_defence
        {
          get { return _phy_defence; }
          set { _phy_defence = value; }
        }

        [global::ProtoBuf.ProtoMember(35, IsRequired = true, Name=@"magic_defence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int magic_defence
        {
          get { return _magic_defence; }
          set { _magic_defence = value; }
        }

        [global::ProtoBuf.ProtoMember(36, IsRequired = true, Name=@"dodge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dodge
        {
          get { return _dodge; }
          set { _dodge = value; }
        }

        [global::ProtoBuf.ProtoMember(37, IsRequired = true, Name=@"hit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hit
        {
          get { return _hit; }
          set { _hit = value; }
        }

        [global::ProtoBuf.ProtoMember(38, IsRequired = true, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int crit
        {
          get { return _crit; }
          set { _crit = value; }
        }

        [global::ProtoBuf.ProtoMember(39, IsRequired = true, Name=@"crit_damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int crit_damage
        {
          get { return _crit_damage; }
          set { _crit_damage = value; }
        }

        [global::ProtoBuf.ProtoMember(40, IsRequired = true, Name=@"resist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resist
        {
          get { return _resist; }
          set { _resist = value; }
        }

        [global::ProtoBuf.ProtoMember(41, IsRequired = true, Name=@"ductility", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ductility
        {
          get { return _ductility; }
          set { _ductility = value; }
        }

        [global::ProtoBuf.ProtoMember(42, IsRequired = true, Name=@"suck", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int suck
        {
          get { return _suck; }
          set { _suck = value; }
        }

        [global::ProtoBuf.ProtoMember(43, IsRequired = true, Name=@"attack_speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int attack_speed
        {
          get { return _attack_speed; }
          set { _attack_speed = value; }
        }

        [global::ProtoBuf.ProtoMember(44, IsRequired = true, Name=@"rebound", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rebound
        {
          get { return _rebound; }
          set { _rebound = value; }
        }

        [global::ProtoBuf.ProtoMember(45, IsRequired = true, Name=@"ignore_def", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ignore_def
        {
          get { return _ignore_def; }
          set { _ignore_def = value; }
        }

        /// <summary>
        /// league_id is a long required scalar and is written even when it is 0. league_role and
        /// league_name travel next to it under their own tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(46, IsRequired = true, Name=@"league_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long league_id
        {
          get { return _league_id; }
          set { _league_id = value; }
        }

        [global::ProtoBuf.ProtoMember(47, IsRequired = true, Name=@"league_role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int league_role
        {
          get { return _league_role; }
          set { _league_role = value; }
        }

        /// <summary>
        /// Second required string in the message, encoded like name with key (48 &lt;&lt; 3) | 2 =
        /// 0x182, written as 82 03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(48, IsRequired = true, Name=@"league_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string league_name
        {
          get { return _league_name; }
          set { _league_name = value; }
        }

        [global::ProtoBuf.ProtoMember(49, IsRequired = true, Name=@"grid_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int grid_num
        {
          get { return _grid_num; }
          set { _grid_num = value; }
        }

        [global::ProtoBuf.ProtoMember(50, IsRequired = true, Name=@"camp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int camp_id
        {
          get { return _camp_id; }
          set { _camp_id = value; }
        }

        [global::ProtoBuf.ProtoMember(51, IsRequired = true, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int honor
        {
          get { return _honor; }
          set { _honor = value; }
        }

        [global::ProtoBuf.ProtoMember(52, IsRequired = true, Name=@"feats", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int feats
        {
          get { return _feats; }
          set { _feats = value; }
        }

        [global::ProtoBuf.ProtoMember(53, IsRequired = true, Name=@"military_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int military_rank
        {
          get { return _military_rank; }
          set { _military_rank = value; }
        }

        [global::ProtoBuf.ProtoMember(54, IsRequired = true, Name=@"wing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int wing
        {
          get { return _wing; }
          set { _wing = value; }
        }

        [global::ProtoBuf.ProtoMember(55, IsRequired = true, Name=@"wing_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int wing_value
        {
          get { return _wing_value; }
          set { _wing_value = value; }
        }

        [global::ProtoBuf.ProtoMember(56, IsRequired = true, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int title
        {
          get { return _title; }
          set { _title = value; }
        }

        [global::ProtoBuf.ProtoMember(57, IsRequired = true, Name=@"warehouse_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int warehouse_num
        {
          get { return _warehouse_num; }
          set { _warehouse_num = value; }
        }

        /// <summary>
        /// Optional with a 0 default, like power_percent in player_buff_info: a 0 is not written,
        /// and a missing tag leaves the field at 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int create_time
        {
          get { return _create_time; }
          set { _create_time = value; }
        }

        /// <summary>
        /// The attributes are in the opposite order to create_time's, which has no effect. The
        /// behaviour is the same: a 0 is skipped, and a missing tag reads as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"team_set", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int team_set
        {
          get { return _team_set; }
          set { _team_set = value; }
        }

        /// <summary>
        /// A repeated int with TwosComplement and no packing option, so each element is written
        /// with its own key. Tag 60 gives key 480, which is the varint E0 03, so the list [7]
        /// becomes E0 03 07, and every further element adds its own E0 03 prefix.
        /// </summary>
        [global::ProtoBuf.ProtoMember(60, Name=@"fashionidlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> fashionidlist
        {
          get { return _fashionidlist; }
        }

        /// <summary>
        /// Same extension hook as in the other classes, backed by this instance's own
        /// extensionObject field.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
      }
    
      /// <summary>
      /// Id and value pair with both members required, used as the element type of item_info's four
      /// property lists. Each element costs at least four bytes: two one-byte keys plus a varint
      /// for each value.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"properity")]
      public class properity : global::ProtoBuf.IExtensible
      {
        private int _id;
        private int _value;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
          get { return _id; }
          set { _id = value; }
        }

        /// <summary>
        /// Inside this setter, value is the setter's implicit parameter, which hides the property
        /// of the same name. The assignment therefore stores the incoming number, not the
        /// property's current value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
          get { return _value; }
          set { _value = value; }
        }

        /// <summary>
        /// Each properity element keeps its own unknown fields, separate from those of the
        /// item_info that contains it.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

      }
    
      /// <summary>
      /// Five required ints, held in lists by item_info and part_info. All five tags are written
      /// even when their values are 0.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"stone_item_info")]
      public class stone_item_info : global::ProtoBuf.IExtensible
      {
        private int _hole_id;
        private int _type;
        private int _stone_data_id;
        private int _bind;
        private int _exp;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hole_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hole_id
        {
          get { return _hole_id; }
          set { _hole_id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
          get { return _type; }
          set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"stone_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stone_data_id
        {
          get { return _stone_data_id; }
          set { _stone_data_id = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bind
        {
          get { return _bind; }
          set { _bind = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp
        {
          get { return _exp; }
          set { _exp = value; }
        }

        /// <summary>
        /// Unknown tags inside a stone entry are kept here for that entry only.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

      }
    
      /// <summary>
      /// Item message with scalar tags from 1 to 18 and five repeated lists. No member uses tag 6;
      /// a field 6 in incoming bytes is not lost but is kept in the extension storage.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"item_info")]
      public class item_info : global::ProtoBuf.IExtensible
      {
        /// <summary>
        /// id is a long while item_id is an int; they are separate tags (1 and 2), so code that
        /// reads one does not get the other.
        /// </summary>
        private long _id;
        private int _item_id;
        private int _type;
        private int _count;
        private int _index;
        private int _bind;
        private int _strong_level;
        private int _endure;
        private int _lucky;
        private int _expire_time;
        private long _rise_star;
        private int _fail;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Like the lists in gs2c_player_property, these are created once, have no setter, and are
        /// filled by appending on read. A message with no stones or properties writes none of these
        /// tags.
        /// </summary>
        private readonly global::System.Collections.Generic.List<stone_item_info> _stones = new global::System.Collections.Generic.List<stone_item_info>();
        private readonly global::System.Collections.Generic.List<properity> _base = new global::System.Collections.Generic.List<properity>();
        private readonly global::System.Collections.Generic.List<properity> _rand = new global::System.Collections.Generic.List<properity>();
        private readonly global::System.Collections.Generic.List<properity> _base_strong = new global::System.Collections.Generic.List<properity>();
        private readonly global::System.Collections.Generic.List<properity> _show_rand = new global::System.Collections.Generic.List<properity>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long id
        {
          get { return _id; }
          set { _id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_id
        {
          get { return _item_id; }
          set { _item_id = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
          get { return _type; }
          set { _type = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
          get { return _count; }
          set { _count = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
          get { return _index; }
          set { _index = value; }
        }

        /// <summary>
        /// Tag 7 directly follows tag 5 above, so the numbering jumps here; adding a new member at
        /// tag 6 would make old extension-held data bind to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bind
        {
          get { return _bind; }
          set { _bind = value; }
        }

        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"strong_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int strong_level
        {
          get { return _strong_level; }
          set { _strong_level = value; }
        }

        [global::ProtoBuf.ProtoMember(9, Name=@"stones", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<stone_item_info> stones
        {
          get { return _stones; }
        }
  
        /// <summary>
        /// The @ escapes the C# keyword base; the wire name "base" comes from the ProtoMember Name,
        /// and the field number 10 is what the bytes actually use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, Name=@"base", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<properity> @base
        {
          get { return _base; }
        }
  
        [global::ProtoBuf.ProtoMember(11, Name=@"rand", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<properity> rand
        {
          get { return _rand; }
        }
  
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name=@"endure", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int endure
        {
          get { return _endure; }
          set { _endure = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name=@"lucky", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lucky
        {
          get { return _lucky; }
          set { _lucky = value; }
        }

        /// <summary>
        /// base_strong and show_rand hold properity elements just like base and rand; the four
        /// lists differ only by their tag numbers, 10, 11, 14 and 15.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name=@"base_strong", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<properity> base_strong
        {
          get { return _base_strong; }
        }
  
        [global::ProtoBuf.ProtoMember(15, Name=@"show_rand", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<properity> show_rand
        {
          get { return _show_rand; }
        }
  
        /// <summary>
        /// An int with TwosComplement, so a negative value costs ten bytes on the wire like any
        /// negative varint here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = true, Name=@"expire_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int expire_time
        {
          get { return _expire_time; }
          set { _expire_time = value; }
        }

        /// <summary>
        /// rise_star is a long, unlike the int rise field in part_info.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = true, Name=@"rise_star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long rise_star
        {
          get { return _rise_star; }
          set { _rise_star = value; }
        }

        [global::ProtoBuf.ProtoMember(18, IsRequired = true, Name=@"fail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fail
        {
          get { return _fail; }
          set { _fail = value; }
        }

        /// <summary>
        /// Unknown tags, including tag 6, are stored here per item.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }

      }
    
      /// <summary>
      /// Message holding four required ints and a list of stone_item_info, with the same stone
      /// element type that item_info uses at tag 9.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"part_info")]
      public class part_info : global::ProtoBuf.IExtensible
      {
        private int _index;
        private int _strong_level;
        private int _fail;
        private int _rise;
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Never null and filled by appending on read, so a part with no stones reads back with an
        /// empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<stone_item_info> _stones = new global::System.Collections.Generic.List<stone_item_info>();

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index
        {
          get { return _index; }
          set { _index = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"strong_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int strong_level
        {
          get { return _strong_level; }
          set { _strong_level = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"fail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fail
        {
          get { return _fail; }
          set { _fail = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rise", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rise
        {
          get { return _rise; }
          set { _rise = value; }
        }

        [global::ProtoBuf.ProtoMember(5, Name=@"stones", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<stone_item_info> stones
        {
          get { return _stones; }
        }

        /// <summary>
        /// Extension storage for this part only, separate from the storage of its stones.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
      }
    
      /// <summary>
      /// Single-field message. item_id is required, so it is written even when it is 0, which gives
      /// the bytes 08 00.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_pick_up_item")]
      public class c2gs_pick_up_item : global::ProtoBuf.IExtensible
      {
        private long _item_id;
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// item_id is a long here, matching the width of item_info.id rather than
        /// item_info.item_id, which is an int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long item_id
        {
          get { return _item_id; }
          set { _item_id = value; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
      }

      /// <summary>
      /// Carries the same long item_id at tag 1 as c2gs_pick_up_item, plus an int ret_code at tag
      /// 2. Both are required and always written.
      /// </summary>
      [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pick_up_item")]
      public class gs2c_pick_up_item : global::ProtoBuf.IExtensible
      {
        private long _item_id;
        private int _ret_code;
        private global::ProtoBuf.IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long item_id
        {
          get { return _item_id; }
          set { _item_id = value; }
        }

        /// <summary>
        /// ret_code's values are not interpreted anywhere in this code; it is copied as a plain
        /// int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ret_code
        {
          get { return _ret_code; }
          set { _ret_code = value; }
        }

        /// <summary>
        /// Same extension hook as the other messages.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
      }
    }
