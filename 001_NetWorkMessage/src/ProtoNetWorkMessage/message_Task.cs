/*
 * Declares the protobuf-net contracts for task traffic: four messages that each carry one required
 * task_id, a progress message pairing task_id with a count, and a list message built from
 * task_info entries plus bare completed ids. None of the classes hold shared state or behaviour
 * beyond property storage. protobuf-net maps each property to its field number, and every class
 * keeps an extension store so unknown fields are preserved across a read and a later write.
 */
namespace ProtoNetWorkMessage
{
  // Tasks: the client asks to accept or turn in a task, the server answers with the task id; the
  // server pushes the player's task list on entering the game and progress counts as they change.
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_accept_task")]
  public class c2gs_accept_task : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Field 1 is a required varint; for example, task_id 1001 encodes as 08 E9 07, and 0 is still
    /// written as 08 00.
    /// </summary>
    private int _task_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Its wire layout is identical to c2gs_accept_task. The two are told apart only by the type the
  /// caller decodes into, not by their bytes.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_accept_task")]
  public class gs2c_accept_task : global::ProtoBuf.IExtensible
  {
    private int _task_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// The same one-field layout again, so the bytes for completing a task match those for accepting
  /// the same task_id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_complete_task")]
  public class c2gs_complete_task : global::ProtoBuf.IExtensible
  {
    private int _task_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_complete_task")]
  public class gs2c_complete_task : global::ProtoBuf.IExtensible
  {
    private int _task_id;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// task_id and progress are both required, so a progress of 0 is sent as 10 00 rather than
  /// dropped.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_task_progress")]
  public class gs2c_task_progress : global::ProtoBuf.IExtensible
  {
    private int _task_id;
    private int _progress;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int progress
    {
      get { return _progress; }
      set { _progress = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Same two fields and numbers as gs2c_task_progress; this is the entry type nested inside
  /// gs2c_task_list.tasks, each entry written as a length-delimited record with tag 0x0A.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"task_info")]
  public class task_info : global::ProtoBuf.IExtensible
  {
    private int _task_id;
    private int _progress;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int task_id
    {
      get { return _task_id; }
      set { _task_id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int progress
    {
      get { return _progress; }
      set { _progress = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_task_list")]
  public class gs2c_task_list : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both lists are readonly and created up front. After a read they are empty rather than null
    /// when the input has no entries, and protobuf-net appends entries in arrival order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<task_info> _tasks = new global::System.Collections.Generic.List<task_info>();
    private readonly global::System.Collections.Generic.List<int> _complete_ids = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<task_info> tasks
    {
      get { return _tasks; }
    }

    /// <summary>
    /// Not packed, so each completed id is written as a separate tag 0x10 and varint. For example,
    /// ids 5 and 7 become 10 05 10 07.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"complete_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> complete_ids
    {
      get { return _complete_ids; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }
}
