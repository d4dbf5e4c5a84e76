/*
 * Declares protobuf-net message contracts for fashion actions. The c2gs_ types carry a few int
 * ids, and the gs2c_ types carry fashion state back. Two replies, gs2c_wearfashion_result and
 * gs2c_fashion_star_result, hold repeated lists of wearfashion_state and fashion_star_info rows;
 * the other types are flat records of required ints. Every type keeps its values in private fields
 * behind plain properties. Each one implements IExtensible, so unknown wire fields are kept and
 * written back out. No type holds logic or shared state: protobuf-net does all reading and writing
 * from the attributes.
 */
namespace ProtoNetWorkMessage
{
  /// <summary>
  /// A request carrying two required ids. Because IsRequired is set, protobuf-net skips its
  /// default-value check, so fields 1 and 2 are written even when they hold 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_require_to_wear_fashion")]
  public class c2gs_require_to_wear_fashion : global::ProtoBuf.IExtensible
  {
    private int _oldfashionid;
    private int _newwearfashionId;
    /// <summary>
    /// Holds any fields that came off the wire with unknown tags. It stays null until
    /// GetExtensionObject is asked to create it, so a message with no extra data carries no
    /// extension object.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Field numbers, not property names, identify values on the wire. Renumbering breaks
    /// compatibility with the peer, while renaming the property does not. TwosComplement writes a
    /// plain varint, so a negative id costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"oldfashionid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int oldfashionid
    {
      get { return _oldfashionid; }
      set { _oldfashionid = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"newwearfashionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newwearfashionId
    {
      get { return _newwearfashionId; }
      set { _newwearfashionId = value; }
    }

    /// <summary>
    /// This explicit interface implementation hands protobuf-net the extension store. With
    /// createIfMissing false it returns the current value, which may be null; with true it
    /// allocates a store into extensionObject through the ref.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A reply listing one wearfashion_state per entry. With an empty list and no extension data,
  /// nothing is written for field 1, and the whole message serializes to zero bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_wearfashion_result")]
  public class gs2c_wearfashion_result : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is readonly and created eagerly. With no setter, protobuf-net appends decoded items
    /// to this list through the getter. Deserializing into a reused instance therefore adds to the
    /// entries it already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<wearfashion_state> _resultList = new global::System.Collections.Generic.List<wearfashion_state>();
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Repeated fields take no IsRequired flag. Each element is written separately, as a
    /// length-prefixed sub-message under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"resultList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<wearfashion_state> resultList
    {
      get { return _resultList; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Holds the state of one fashion. gs2c_activationfashion_state and gs2c_extension_fashion_result
  /// use the same three field numbers and types, so bytes written by any of these three read back
  /// into the others.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"wearfashion_state")]
  public class wearfashion_state : global::ProtoBuf.IExtensible
  {
    private int _fashionID;
    private int _wear;
    private int _expireTime;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fashionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fashionID
    {
      get { return _fashionID; }
      set { _fashionID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"wear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wear
    {
      get { return _wear; }
      set { _wear = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"expireTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expireTime
    {
      get { return _expireTime; }
      set { _expireTime = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Carries a single required fashionID under tag 1. Even with the value 0 it serializes as two
  /// bytes: tag byte 0x08, then varint 0x00.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_fashion_star")]
  public class c2gs_fashion_star : global::ProtoBuf.IExtensible
  {
    private int _fashionID;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fashionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fashionID
    {
      get { return _fashionID; }
      set { _fashionID = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A reply whose starResult list holds fashion_star_info rows. As in gs2c_wearfashion_result, the
  /// list is getter-only and filled in place during deserialization.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_fashion_star_result")]
  public class gs2c_fashion_star_result : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<fashion_star_info> _starResult = new global::System.Collections.Generic.List<fashion_star_info>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"starResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<fashion_star_info> starResult
    {
      get { return _starResult; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Pairs an oldID with a newID, plus wear and expireTime. Its tags differ from wearfashion_state:
  /// the ids sit at 1 and 2, wear at 3 and expireTime at 4. The two row types are therefore not
  /// interchangeable on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"fashion_star_info")]
  public class fashion_star_info : global::ProtoBuf.IExtensible
  {
    private int _oldID;
    private int _newID;
    private int _wear;
    private int _expireTime;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"oldID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int oldID
    {
      get { return _oldID; }
      set { _oldID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"newID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newID
    {
      get { return _newID; }
      set { _newID = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"wear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wear
    {
      get { return _wear; }
      set { _wear = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"expireTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expireTime
    {
      get { return _expireTime; }
      set { _expireTime = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A request with a type and a fashionID. Both are bare ints, so any value passes through
  /// unchecked, and a negative one takes ten varint bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_activationfashion")]
  public class c2gs_activationfashion : global::ProtoBuf.IExtensible
  {
    private int _type;
    private int _fashionID;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"fashionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fashionID
    {
      get { return _fashionID; }
      set { _fashionID = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Has the same three tags and types as wearfashion_state, but is sent as a standalone message
  /// rather than inside a list.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_activationfashion_state")]
  public class gs2c_activationfashion_state : global::ProtoBuf.IExtensible
  {
    private int _fashionID;
    private int _wear;
    private int _expireTime;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fashionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fashionID
    {
      get { return _fashionID; }
      set { _fashionID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"wear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wear
    {
      get { return _wear; }
      set { _wear = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"expireTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expireTime
    {
      get { return _expireTime; }
      set { _expireTime = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// A request with three required ints: fashionId at tag 1, itemId at 2 and piontType at 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_extension_fashion")]
  public class c2gs_extension_fashion : global::ProtoBuf.IExtensible
  {
    private int _fashionId;
    private int _itemId;
    private int _piontType;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fashionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fashionId
    {
      get { return _fashionId; }
      set { _fashionId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemId
    {
      get { return _itemId; }
      set { _itemId = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"piontType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int piontType
    {
      get { return _piontType; }
      set { _piontType = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Identical in layout to gs2c_activationfashion_state. The payload carries no type name, so a
  /// decoder must know which of the two it is reading from outside the bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_extension_fashion_result")]
  public class gs2c_extension_fashion_result : global::ProtoBuf.IExtensible
  {
    private int _fashionID;
    private int _wear;
    private int _expireTime;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"fashionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int fashionID
    {
      get { return _fashionID; }
      set { _fashionID = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"wear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int wear
    {
      get { return _wear; }
      set { _wear = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"expireTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expireTime
    {
      get { return _expireTime; }
      set { _expireTime = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
}
