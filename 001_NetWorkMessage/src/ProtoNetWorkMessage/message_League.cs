namespace ProtoNetWorkMessage
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_league_list")]
  public class c2gs_get_league_list : global::ProtoBuf.IExtensible
  {
    private int _page;
    private int _camp;
    private int _type;
    private string _name = "";
    private global::ProtoBuf.IExtension extensionObject;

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

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_league_list")]
  public class gs2c_get_league_list : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<league> _league_list = new global::System.Collections.Generic.List<league>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"league_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<league> league_list
    {
      get { return _league_list; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"league")]
  public class league : global::ProtoBuf.IExtensible
  {
    private long _id;
    private string _name = "";
    private int _level;
    private string _leader = "";
    private int _camp;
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

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"leader", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string leader
    {
      get { return _leader; }
      set { _leader = value; }
    }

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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_create_league")]
  public class gs2c_create_league : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_league_info")]
  public class gs2c_get_league_info : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_get_league_member")]
  public class gs2c_get_league_member : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_open_apply_league")]
  public class gs2c_open_apply_league : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_get_leagueshop_items")]
  public class c2gs_get_leagueshop_items : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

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

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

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

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"left_devote", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int left_devote
    {
      get { return _left_devote; }
      set { _left_devote = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_level_up_league")]
  public class c2gs_level_up_league : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"c2gs_league_open_building_skill")]
  public class c2gs_league_open_building_skill : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_league_open_building_skill")]
  public class gs2c_league_open_building_skill : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<int> _skill_ids = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, Name=@"skill_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> skill_ids
    {
      get { return _skill_ids; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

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

    [global::ProtoBuf.ProtoMember(3, Name=@"fund", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> fund
    {
      get { return _fund; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_shabake_info")]
  public class gs2c_shabake_info : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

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

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_worship_info")]
  public class gs2c_worship_info : global::ProtoBuf.IExtensible
  {
    private int _have_host;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"have_host", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int have_host
    {
      get { return _have_host; }
      set { _have_host = value; }
    }

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"gs2c_worship_state")]
  public class gs2c_worship_state : global::ProtoBuf.IExtensible
  {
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
}
