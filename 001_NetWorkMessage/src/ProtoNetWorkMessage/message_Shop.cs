/*
 * Defines the protobuf-net wire contracts for shop, NPC purchase, auction, payment list and VIP
 * reward traffic. The classes prefixed c2gs carry a few int or long values, and most of those
 * prefixed gs2c hold lists of shop_item, pay_info or auction_info entries. The types share no
 * state and call nothing. protobuf-net reads their ProtoContract and ProtoMember attributes to map
 * each property to a field number, and both ends must agree on those numbers and formats. Each
 * class keeps a private extensionObject, so fields with numbers unknown here are kept after a read
 * and written back out.
 */
namespace ProtoNetWorkMessage
{
  /// <summary>
  /// Has no members, so an instance with an empty extension store serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_shop_items")]
  public class c2gs_get_shop_items : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Created on demand to hold fields read from the wire whose numbers match no ProtoMember here;
    /// it stays null until protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// protobuf-net calls this during reads and writes. Extensible.GetExtensionObject creates the
    /// store through the ref only when createIfMissing is true and can otherwise return null.
    /// Handing back the same field each time is what lets unknown data round-trip.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_shop_items")]
  public class gs2c_get_shop_items : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly and created up front, so shop_items is never null. protobuf-net adds decoded
    /// entries to this existing instance instead of replacing it, and an empty list writes nothing
    /// at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<shop_item> _shop_items = new global::System.Collections.Generic.List<shop_item>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// There is no setter and no IsRequired. Each entry is written as its own field 1 record: tag
    /// byte 0x0A (field 1, length-delimited), then the entry's length, then its shop_item bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"shop_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<shop_item> shop_items
    {
      get { return _shop_items; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry of the gs2c_get_shop_items list: eight int fields, all marked required, so
  /// protobuf-net writes every one even when it holds 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"shop_item")]
  public class shop_item : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The backing fields start at 0, and because of IsRequired that 0 is sent on the wire rather
    /// than skipped, so a reader cannot tell an unset field from a real zero.
    /// </summary>
    private int _shop_id;
    private int _item_data_id;
    private int _item_type;
    private int _price_type;
    private int _price;
    private int _order;
    private int _limit;
    private int _sell_price;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// TwosComplement stores the int as a plain varint. For example, shop_id 150 becomes tag 0x08
    /// followed by 0x96 0x01, while any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_data_id
    {
      get { return _item_data_id; }
      set { _item_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_type
    {
      get { return _item_type; }
      set { _item_type = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"price_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price_type
    {
      get { return _price_type; }
      set { _price_type = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"order", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int order
    {
      get { return _order; }
      set { _order = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int limit
    {
      get { return _limit; }
      set { _limit = value; }
    }

    /// <summary>
    /// Field 8 is the highest number used in shop_item and its tag is the single byte 0x40. An
    /// all-zero shop_item therefore encodes as eight two-byte pairs, 16 bytes in total.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"sell_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sell_price
    {
      get { return _sell_price; }
      set { _sell_price = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Names a shop entry by shop_id plus a count. Both are required, so a num of 0 is still sent,
  /// and this class checks neither value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_shop_buy")]
  public class c2gs_shop_buy : global::ProtoBuf.IExtensible
  {
    private int _shop_id;
    private int _num;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Unlike c2gs_shop_buy, the purchase is named by an npc_data_id and item_data_id pair instead of
  /// a single shop_id, with the count moved to field 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_npc_buy")]
  public class c2gs_npc_buy : global::ProtoBuf.IExtensible
  {
    private int _npc_data_id;
    private int _item_data_id;
    private int _num;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"npc_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int npc_data_id
    {
      get { return _npc_data_id; }
      set { _npc_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"item_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_data_id
    {
      get { return _item_data_id; }
      set { _item_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A single required int; type 0 still encodes as the two bytes 0x08 0x00 rather than being
  /// omitted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_discount_shop_op")]
  public class c2gs_discount_shop_op : global::ProtoBuf.IExtensible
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
  /// Another field-less message; with no extension data it encodes to an empty byte array.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_auction_open")]
  public class c2gs_auction_open : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_auction_down")]
  public class c2gs_auction_down : global::ProtoBuf.IExtensible
  {
    private long _id;
    private int _price;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// id is a long, the same width as auction_info.id, so values beyond int range travel intact.
    /// As a varint, a positive id needs up to nine bytes and a negative one ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One auction entry. id, price, total_price and expire are required and written even when 0.
  /// owner_name and item are optional and written only when they hold a non-default value.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"auction_info")]
  public class auction_info : global::ProtoBuf.IExtensible
  {
    private long _id;
    /// <summary>
    /// Initialised to the same value as the DefaultValue attribute below. A message lacking field 2
    /// therefore reads back as that value instead of null, and protobuf-net skips writing the field
    /// while it still equals that default.
    /// </summary>
    private string _owner_name = "";
    private int _price;
    private int _total_price;
    /// <summary>
    /// Starts null and stays null when field 5 is absent from the input, so anything reading item
    /// must allow for null.
    /// </summary>
    private item_info _item;
    private int _expire;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"owner_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string owner_name
    {
      get { return _owner_name; }
      set { _owner_name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"total_price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int total_price
    {
      get { return _total_price; }
      set { _total_price = value; }
    }

    /// <summary>
    /// Written as a nested length-delimited record with tag 0x2A (field 5, wire type 2); a null
    /// item is simply left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public item_info item
    {
      get { return _item; }
      set { _item = value; }
    }

    /// <summary>
    /// Being required, expire is sent even as 0, so a receiver cannot distinguish an unset value
    /// from a real zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"expire", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expire
    {
      get { return _expire; }
      set { _expire = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Both fields are required ints sent even when 0. This class places no range on
  /// auction_money_number, so a negative value passes through as a ten-byte varint.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_convert_auction_money")]
  public class c2gs_convert_auction_money : global::ProtoBuf.IExtensible
  {
    private int _money_type;
    private int _auction_money_number;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"money_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int money_type
    {
      get { return _money_type; }
      set { _money_type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"auction_money_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int auction_money_number
    {
      get { return _auction_money_number; }
      set { _auction_money_number = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Field-less; it serializes to zero bytes when it holds no extension data.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_pay_list")]
  public class c2gs_get_pay_list : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One entry of gs2c_get_pay_list.pay_infos: seven required int fields numbered 1 to 7 in
  /// declaration order, each written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pay_info")]
  public class pay_info : global::ProtoBuf.IExtensible
  {
    private int _id;
    private int _type;
    private int _real_money;
    private int _game_money;
    private int _first_pay_award;
    private int _extra_award;
    /// <summary>
    /// isBind is an int on the wire, not a bool, so values other than 0 and 1 can arrive and are
    /// kept as they are.
    /// </summary>
    private int _isBind;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"real_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int real_money
    {
      get { return _real_money; }
      set { _real_money = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"game_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int game_money
    {
      get { return _game_money; }
      set { _game_money = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"first_pay_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int first_pay_award
    {
      get { return _first_pay_award; }
      set { _first_pay_award = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"extra_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int extra_award
    {
      get { return _extra_award; }
      set { _extra_award = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"isBind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int isBind
    {
      get { return _isBind; }
      set { _isBind = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Selects an entry by a single required int id in field 1; id 0 still goes out as 08 00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_pay_buy")]
  public class c2gs_pay_buy : global::ProtoBuf.IExtensible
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
  /// platform is a bare int. Nothing here restricts its values, so both ends must agree on what
  /// they mean.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_pay_type")]
  public class c2gs_pay_type : global::ProtoBuf.IExtensible
  {
    private int _platform;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int platform
    {
      get { return _platform; }
      set { _platform = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same single-int, field-1 layout as c2gs_pay_buy. The bytes of the two are identical, and only
  /// the type the caller decodes into tells them apart.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_first_pay_award")]
  public class c2gs_get_first_pay_award : global::ProtoBuf.IExtensible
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
  /// Two required ints, type in field 1 and vip_level in field 2. For example, type 1 at vip_level
  /// 3 encodes as 08 01 10 03.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_vip_award")]
  public class c2gs_get_vip_award : global::ProtoBuf.IExtensible
  {
    private int _type;
    private int _vip_level;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int vip_level
    {
      get { return _vip_level; }
      set { _vip_level = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same one-field layout as c2gs_discount_shop_op, with field 1 named type.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_time_card_daily_gold")]
  public class c2gs_get_time_card_daily_gold : global::ProtoBuf.IExtensible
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_pay_list")]
  public class gs2c_get_pay_list : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Like the shop item list, this one is created once and never replaced, so pay_infos is never
    /// null after a read. Decoded entries are appended in the order they appear in the input.
    /// </summary>
    private readonly global::System.Collections.Generic.List<pay_info> _pay_infos = new global::System.Collections.Generic.List<pay_info>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"pay_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<pay_info> pay_infos
    {
      get { return _pay_infos; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// One required int in field 1; a type of 0 is still written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_pay_type")]
  public class gs2c_pay_type : global::ProtoBuf.IExtensible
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
  /// Mixes four required ints with one repeated int list. Only vip_award may be absent from the
  /// wire, and in that case it reads back empty.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_vip_info")]
  public class gs2c_vip_info : global::ProtoBuf.IExtensible
  {
    private int _first_pay_id;
    private int _first_pay_state;
    /// <summary>
    /// Readonly list that protobuf-net fills in place on read, so it is empty rather than null when
    /// field 3 carries nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _vip_award = new global::System.Collections.Generic.List<int>();
    private int _daily_get;
    private int _guest_state;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"first_pay_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int first_pay_id
    {
      get { return _first_pay_id; }
      set { _first_pay_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"first_pay_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int first_pay_state
    {
      get { return _first_pay_state; }
      set { _first_pay_state = value; }
    }

    /// <summary>
    /// Without IsPacked, each int is written as its own tag-and-varint pair. For example, the list
    /// [1, 2] becomes 18 01 18 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"vip_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> vip_award
    {
      get { return _vip_award; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"daily_get", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int daily_get
    {
      get { return _daily_get; }
      set { _daily_get = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"guest_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guest_state
    {
      get { return _guest_state; }
      set { _guest_state = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds only a list of auction_info. With an empty list it encodes to zero bytes, the same as a
  /// field-less message.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_auction_open")]
  public class gs2c_auction_open : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The get-only auto-property with an initializer behaves like the readonly backing lists
    /// elsewhere in this file. protobuf-net adds into the existing instance, and each entry goes
    /// out as its own length-delimited field 1 record.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"role_auction_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<auction_info> role_auction_list { get; } = new global::System.Collections.Generic.List<auction_info>();

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
}
