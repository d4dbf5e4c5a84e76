/*
 * Declares protobuf-net message contracts, named for bag, item, box, combine, equipment, stone and
 * medal actions, that turn these objects into protobuf wire bytes and back. Each class maps its
 * properties to numbered fields, and only those numbers and the value kinds go on the wire, so
 * sender and receiver must pick the same class for a payload. Scalars are plain varints, nested
 * messages are length-prefixed records, and every list is written as one tagged entry per element.
 * Lists are created with their owner and filled in place, and each class keeps unrecognised fields
 * in a lazily created extension object so they survive a read and a rewrite.
 */
namespace ProtoNetWorkMessage
{
  /// <summary>
  /// The Name given to ProtoContract is a schema name only and is not written into the bytes. A
  /// gs2c_bag_items with type 1 and two entries encodes as 08 01, followed by two records that each
  /// start with tag byte 12 and a length.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_bag_items")]
  public class gs2c_bag_items : global::ProtoBuf.IExtensible
  {
    private int _type;
    /// <summary>
    /// Created once and readonly, so items is never null and has no setter. protobuf-net adds
    /// decoded entries into this same list, and merging more bytes into an existing instance
    /// appends after the entries already there rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<item_info> _items = new global::System.Collections.Generic.List<item_info>();
    /// <summary>
    /// Holds fields read from the wire whose numbers this class does not declare. It stays null
    /// until GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Field 1, varint. IsRequired makes protobuf-net write the field even when it is 0, as 08 00,
    /// instead of leaving it out. A negative int is sign-extended to 64 bits, so type = -1 costs
    /// ten value bytes: 08 FF FF FF FF FF FF FF FF FF 01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// An empty list writes nothing at all, and a reader then gets an empty list. Each item_info
    /// goes out as its own field-2 record, so the list order is the order on the wire and the order
    /// read back.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<item_info> items
    {
      get { return _items; }
    }

    /// <summary>
    /// protobuf-net calls this to park unknown fields on read and to emit them again on write.
    /// Passing createIfMissing false lets it check for stored data without allocating. The ref lets
    /// the helper create the object and store it in extensionObject the first time.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_bag_add_item")]
  public class gs2c_bag_add_item : global::ProtoBuf.IExtensible
  {
    private int _type;
    private item_info _add_item;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Optional nested message. When add_item is null, nothing is written for field 2, and a reader
    /// leaves the property null, so code using it has to handle null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"add_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public item_info add_item
    {
      get { return _add_item; }
      set { _add_item = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_bag_delete_items")]
  public class gs2c_bag_delete_items : global::ProtoBuf.IExtensible
  {
    private int _type;
    private readonly global::System.Collections.Generic.List<int> _indexs = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Repeated varint at field 2, not packed: each int carries its own tag byte 10, so indexs [3,
    /// 5] encodes as 10 03 10 05. Duplicates and order pass through unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"indexs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> indexs
    {
      get { return _indexs; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// With temp 0, index 5 and one change_value of 10, the bytes are 08 00 10 05 1A 02 08 0A. The
  /// required zero still appears, and 1A is tag 3 with wire type 2, followed by the nested length
  /// 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_item_change")]
  public class gs2c_item_change : global::ProtoBuf.IExtensible
  {
    private int _temp;
    private int _index;
    private readonly global::System.Collections.Generic.List<change_value> _changes = new global::System.Collections.Generic.List<change_value>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"temp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int temp
    {
      get { return _temp; }
      set { _temp = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    /// <summary>
    /// Each change_value is written with its own length prefix, so the list can hold any number of
    /// entries, including none, without a separate count field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name=@"changes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<change_value> changes
    {
      get { return _changes; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Wraps one int as a message so it can sit in a repeated message field. Because value is
  /// required, even 0 gives the two-byte body 08 00, so an entry written from this class never has
  /// an empty body.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"change_value")]
  public class change_value : global::ProtoBuf.IExtensible
  {
    private int _value;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_item_info")]
  public class gs2c_item_info : global::ProtoBuf.IExtensible
  {
    private int _ret_code;
    private item_info _item;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ret_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ret_code
    {
      get { return _ret_code; }
      set { _ret_code = value; }
    }

    /// <summary>
    /// Optional nested message: the bytes may carry ret_code alone, leaving item null after
    /// decoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public item_info item
    {
      get { return _item; }
      set { _item = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_use_item")]
  public class c2gs_use_item : global::ProtoBuf.IExtensible
  {
    private int _index;
    private int _type;
    private int _num;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Three required varints at fields 1 to 3. Index 4, type 0 and num 1 encode as 08 04 10 00 18
    /// 01, six bytes, with the zero type still present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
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
  /// Declares no fields, so it encodes to zero bytes unless extension data was kept from an earlier
  /// read. Any field found in incoming bytes ends up in the extension object.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_open_bag")]
  public class c2gs_open_bag : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// This class, c2gs_bag_to_warehouse and c2gs_warehouse_to_bag produce identical bytes for the
  /// same number: type 2 and index 2 both give 08 02. Which class a payload belongs to therefore
  /// has to be known from outside the bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_bag_sort")]
  public class c2gs_bag_sort : global::ProtoBuf.IExtensible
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_bag_to_warehouse")]
  public class c2gs_bag_to_warehouse : global::ProtoBuf.IExtensible
  {
    private int _index;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Field 1 varint. Positive values grow by one byte per 7 bits, so index 300 encodes as 08 AC
    /// 02: the low seven bits 44 with the continuation bit set, then 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_warehouse_to_bag")]
  public class c2gs_warehouse_to_bag : global::ProtoBuf.IExtensible
  {
    private int _index;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Only the field number 1 ties this property to the bytes. Renaming the property leaves the
    /// wire format unchanged, while changing the number breaks peers that still use 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_bag_sell_items")]
  public class c2gs_bag_sell_items : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<sell_item_info> _sell_infos = new global::System.Collections.Generic.List<sell_item_info>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Repeated nested field 1. An empty sale list encodes to zero bytes, the same as
    /// c2gs_open_bag. One entry with index 2 and num 3 becomes 0A 04 08 02 10 03: the tag, the body
    /// length 4, then the body.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"sell_infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<sell_item_info> sell_infos
    {
      get { return _sell_infos; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sell_item_info")]
  public class sell_item_info : global::ProtoBuf.IExtensible
  {
    private int _index;
    private int _num;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    /// <summary>
    /// Required, so an entry with num 0 is still written as 10 00. After decoding, though, a 0
    /// looks the same whether or not the field was present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_quick_item_change")]
  public class c2gs_quick_item_change : global::ProtoBuf.IExtensible
  {
    private int _index;
    private int _value;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int value
    {
      get { return _value; }
      // Inside this setter the keyword value is the incoming argument, not the property of the
      // same name, so the assignment stores the new number.
      set { _value = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_box_items")]
  public class c2gs_get_box_items : global::ProtoBuf.IExtensible
  {
    private int _box_data_id;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// box_data_id is field 1 both here and in gs2c_get_box_items, so its bytes 08 followed by the
    /// varint look the same in either class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"box_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int box_data_id
    {
      get { return _box_data_id; }
      set { _box_data_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_box_items")]
  public class gs2c_get_box_items : global::ProtoBuf.IExtensible
  {
    private int _box_data_id;
    /// <summary>
    /// Four independent lists, one for each of fields 2 to 5. An entry lands in whichever list its
    /// tag names, so an item_data sent under tag 4 fills open_items1 and never open_items.
    /// </summary>
    private readonly global::System.Collections.Generic.List<item_data> _cost_items = new global::System.Collections.Generic.List<item_data>();
    private readonly global::System.Collections.Generic.List<item_data> _open_items = new global::System.Collections.Generic.List<item_data>();
    private readonly global::System.Collections.Generic.List<item_data> _open_items1 = new global::System.Collections.Generic.List<item_data>();
    private readonly global::System.Collections.Generic.List<item_data> _open_items2 = new global::System.Collections.Generic.List<item_data>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"box_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int box_data_id
    {
      get { return _box_data_id; }
      set { _box_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"cost_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<item_data> cost_items
    {
      get { return _cost_items; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"open_items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<item_data> open_items
    {
      get { return _open_items; }
    }

    /// <summary>
    /// The tag byte for field 4 with wire type 2 is 22, and for field 5 it is 2A. Entries of
    /// different lists may be interleaved on the wire and still sort into the right list, each
    /// keeping its own order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"open_items1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<item_data> open_items1
    {
      get { return _open_items1; }
    }

    [global::ProtoBuf.ProtoMember(5, Name=@"open_items2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<item_data> open_items2
    {
      get { return _open_items2; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"item_data")]
  public class item_data : global::ProtoBuf.IExtensible
  {
    private int _item_data_id;
    private int _num;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// item_data_id 1001 with num 2 encodes as 08 E9 07 10 02. 1001 splits into low seven bits 105
    /// with the continuation bit set (E9) and a high part of 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_data_id
    {
      get { return _item_data_id; }
      set { _item_data_id = value; }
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_combine")]
  public class c2gs_combine : global::ProtoBuf.IExtensible
  {
    private int _object_item_data_id;
    private int _count;
    private int _bind_type;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"object_item_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int object_item_data_id
    {
      get { return _object_item_data_id; }
      set { _object_item_data_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    /// <summary>
    /// Fields are written in field-number order, so count 5 and bind_type 0 end the message with 10
    /// 05 18 00. Both are sent even though bind_type is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bind_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bind_type
    {
      get { return _bind_type; }
      set { _bind_type = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_equip_item")]
  public class c2gs_equip_item : global::ProtoBuf.IExtensible
  {
    private int _index;
    private int _part;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    /// <summary>
    /// part is field 2 here but field 1 in c2gs_unequip_item, so the bytes of one class do not line
    /// up with the other's fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int part
    {
      get { return _part; }
      set { _part = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_unequip_item")]
  public class c2gs_unequip_item : global::ProtoBuf.IExtensible
  {
    private int _part;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int part
    {
      get { return _part; }
      set { _part = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_sync_equip_event")]
  public class gs2c_sync_equip_event : global::ProtoBuf.IExtensible
  {
    private long _player_id;
    private int _part;
    private int _equip_data_id;
    private int _is_equip;
    private int _index;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A 64-bit varint. A value of 2^40 needs 41 bits and so six value bytes, while any negative
    /// value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"part", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int part
    {
      get { return _part; }
      set { _part = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"equip_data_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int equip_data_id
    {
      get { return _equip_data_id; }
      set { _equip_data_id = value; }
    }

    /// <summary>
    /// is_equip is an int, not a bool, so any number placed here round-trips unchanged. Nothing in
    /// the class limits it to 0 and 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"is_equip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int is_equip
    {
      get { return _is_equip; }
      set { _is_equip = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_equip_streng")]
  public class c2gs_equip_streng : global::ProtoBuf.IExtensible
  {
    private long _equip_id;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// A long at field 1 is encoded the same way as an int at field 1, so a small value such as 7
    /// gives 08 07 either way. The long width only matters for values outside int range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long equip_id
    {
      get { return _equip_id; }
      set { _equip_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_equip_star")]
  public class c2gs_equip_star : global::ProtoBuf.IExtensible
  {
    private long _equip_id;
    private int _pos;
    private int _bind;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long equip_id
    {
      get { return _equip_id; }
      set { _equip_id = value; }
    }

    /// <summary>
    /// pos and bind follow equip_id as fields 2 and 3. All three are required, so the message is at
    /// least six bytes, even when every value is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bind
    {
      get { return _bind; }
      set { _bind = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_equip_xilian")]
  public class c2gs_equip_xilian : global::ProtoBuf.IExtensible
  {
    private int _index;
    private long _equip_id;
    private int _type;
    private readonly global::System.Collections.Generic.List<int> _fix_props = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long equip_id
    {
      get { return _equip_id; }
      set { _equip_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    /// <summary>
    /// Repeated unpacked varints with tag byte 20, one per element. fix_props [1, 2] adds 20 01 20
    /// 02 after the three required fields, and an empty list adds nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"fix_props", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> fix_props
    {
      get { return _fix_props; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_equip_replace_prop")]
  public class c2gs_equip_replace_prop : global::ProtoBuf.IExtensible
  {
    private int _index;
    private long _equip_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }

    /// <summary>
    /// Here equip_id is field 2, after index. Field numbers belong to each class on its own, so the
    /// equip_id bytes differ from those of c2gs_equip_streng.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long equip_id
    {
      get { return _equip_id; }
      set { _equip_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_equip_decompose")]
  public class c2gs_equip_decompose : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<int> _index = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Here index is a list rather than a single int. Every element is written as its own field-1
    /// varint, so [7, 7] becomes 08 07 08 07 and both duplicates reach the reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> index
    {
      get { return _index; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_stone_hole")]
  public class c2gs_stone_hole : global::ProtoBuf.IExtensible
  {
    private long _equip_id;
    private int _pos;
    private int _hole_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long equip_id
    {
      get { return _equip_id; }
      set { _equip_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    /// <summary>
    /// hole_id is field 3 here but also appears as field 3 in c2gs_stone_inlay, where field 1 is
    /// op_type instead of equip_id.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hole_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hole_id
    {
      get { return _hole_id; }
      set { _hole_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_stone_inlay")]
  public class c2gs_stone_inlay : global::ProtoBuf.IExtensible
  {
    private int _op_type;
    private long _equip_id;
    private int _hole_id;
    private readonly global::System.Collections.Generic.List<stone_inlay_datas> _stone_data = new global::System.Collections.Generic.List<stone_inlay_datas>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"op_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int op_type
    {
      get { return _op_type; }
      set { _op_type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long equip_id
    {
      get { return _equip_id; }
      set { _equip_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"hole_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hole_id
    {
      get { return _hole_id; }
      set { _hole_id = value; }
    }

    /// <summary>
    /// Nested list at field 4 with tag byte 22, written after the three required scalars. op_type 0
    /// and hole_id 0 are still present on the wire before it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"stone_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<stone_inlay_datas> stone_data
    {
      get { return _stone_data; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"stone_inlay_datas")]
  public class stone_inlay_datas : global::ProtoBuf.IExtensible
  {
    private int _bind;
    private int _number;
    private int _stone_id;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// bind, number and stone_id take fields 1, 2 and 3 in that order. All three are written even
    /// when 0, so each entry's body is at least six bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bind
    {
      get { return _bind; }
      set { _bind = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int number
    {
      get { return _number; }
      set { _number = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"stone_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stone_id
    {
      get { return _stone_id; }
      set { _stone_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_medal_level_up")]
  public class c2gs_medal_level_up : global::ProtoBuf.IExtensible
  {
    private long _item_id;
    private int _pos;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// item_id is a 64-bit varint at field 1, with pos as a required int at field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long item_id
    {
      get { return _item_id; }
      set { _item_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_equip_streng")]
  public class gs2c_equip_streng : global::ProtoBuf.IExtensible
  {
    private int _result;
    private readonly global::System.Collections.Generic.List<properity> _base_strong = new global::System.Collections.Generic.List<properity>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    /// <summary>
    /// When base_strong has no entries, only field 1 is carried, and the list reads back empty
    /// rather than null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"base_strong", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<properity> base_strong
    {
      get { return _base_strong; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_equip_xilian")]
  public class gs2c_equip_xilian : global::ProtoBuf.IExtensible
  {
    private int _is_xilian;
    private readonly global::System.Collections.Generic.List<properity> _props = new global::System.Collections.Generic.List<properity>();
    private int _bind;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"is_xilian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int is_xilian
    {
      get { return _is_xilian; }
      set { _is_xilian = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"props", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<properity> props
    {
      get { return _props; }
    }

    /// <summary>
    /// bind is field 3, declared after the props list. protobuf-net writes by field number, so this
    /// scalar follows every props record on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bind
    {
      get { return _bind; }
      set { _bind = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_stone_inlay")]
  public class gs2c_stone_inlay : global::ProtoBuf.IExtensible
  {
    private int _result;
    private int _stone_id;
    private long _equip_id;
    private readonly global::System.Collections.Generic.List<stone_item_info> _stones = new global::System.Collections.Generic.List<stone_item_info>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"stone_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stone_id
    {
      get { return _stone_id; }
      set { _stone_id = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long equip_id
    {
      get { return _equip_id; }
      set { _equip_id = value; }
    }

    /// <summary>
    /// The stones list is field 4. result, stone_id and equip_id are all required, so even a
    /// message with no stones carries those three fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"stones", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<stone_item_info> stones
    {
      get { return _stones; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_equip_star")]
  public class gs2c_equip_star : global::ProtoBuf.IExtensible
  {
    private long _equip_id;
    private long _rise_star;
    private int _bind;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"equip_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long equip_id
    {
      get { return _equip_id; }
      set { _equip_id = value; }
    }

    /// <summary>
    /// rise_star is a long, so values beyond int range survive the round trip; copying it into an
    /// int on the reading side would lose them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rise_star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long rise_star
    {
      get { return _rise_star; }
      set { _rise_star = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int bind
    {
      get { return _bind; }
      set { _bind = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_combine")]
  public class gs2c_combine : global::ProtoBuf.IExtensible
  {
    private int _count;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// The only declared field. count 0 still encodes as 08 00, so without extension data this
    /// message is never shorter than two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
}
