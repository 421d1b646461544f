/*
 * Defines protobuf-net contracts for a table of records. red_chapter4_info holds one record: an
 * ID, two strings and many int and float fields. red_chapter4_info_ARRAY wraps a list of them as
 * repeated field 1, so reading fills items one decoded record at a time and writing walks the list
 * in order. Both classes keep wire fields whose numbers they do not declare in a lazily created
 * extension object, so those fields survive a read-then-write round trip. Field numbers, not
 * property names, identify data on the wire, so they must stay stable for existing data to load.
 */
namespace TableProto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"red_chapter4_info")]
  public partial class red_chapter4_info : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The parameterless constructor lets protobuf-net create an instance before setting fields.
    /// Any field absent from the data keeps its initializer value, so strings stay empty rather
    /// than null and numbers stay 0.
    /// </summary>
    public red_chapter4_info() {}
    
    /// <summary>
    /// Backing store for field 1, the only member marked required. It is written even when 0, while
    /// each optional member below is left out when it equals its DefaultValue.
    /// </summary>
    private int _ID;
    /// <summary>
    /// TwosComplement writes a plain varint, so small non-negative IDs are short but negatives are
    /// costly: 300 takes two bytes (0xAC 0x02), while -1 sign-extends to ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Starts as string.Empty to match DefaultValue(""), so an untouched path is omitted on write
    /// and comes back empty, not null, on read.
    /// </summary>
    private string _path = string.Empty;
    /// <summary>
    /// Default format for a string writes a length prefix followed by the UTF-8 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string path
    {
      get { return _path; }
      set { _path = value; }
    }
    /// <summary>
    /// Same empty-string rule as path: a name set to "" is not written, so a reader cannot tell it
    /// apart from a name that was never set.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// This int and those like it below default to 0, and a 0 is left out of the output, so a
    /// record grows only for non-zero settings.
    /// </summary>
    private int _isPreLoad;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isPreLoad
    {
      get { return _isPreLoad; }
      set { _isPreLoad = value; }
    }
    private int _is_show;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_show
    {
      get { return _is_show; }
      set { _is_show = value; }
    }
    private int _event_type;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }
    /// <summary>
    /// FixedSize floats use the 4-byte fixed32 wire type, so any non-default value costs the same 4
    /// bytes plus its key, whether 0.5f or 1e30f. A value of exactly 0 matches the default and is
    /// omitted.
    /// </summary>
    private float _box_size_x;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"box_size_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_size_x
    {
      get { return _box_size_x; }
      set { _box_size_x = value; }
    }
    private float _box_size_y;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"box_size_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_size_y
    {
      get { return _box_size_y; }
      set { _box_size_y = value; }
    }
    private float _box_size_z;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"box_size_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_size_z
    {
      get { return _box_size_z; }
      set { _box_size_z = value; }
    }
    private float _box_pos_x;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"box_pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_pos_x
    {
      get { return _box_pos_x; }
      set { _box_pos_x = value; }
    }
    private float _box_pos_y;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"box_pos_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_pos_y
    {
      get { return _box_pos_y; }
      set { _box_pos_y = value; }
    }
    private float _box_pos_z;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"box_pos_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_pos_z
    {
      get { return _box_pos_z; }
      set { _box_pos_z = value; }
    }
    /// <summary>
    /// orig_posi_x/y/z, target_x/y/z and the later scale and rat triples are separate floats, so
    /// each axis is written and defaulted on its own. For example, setting only orig_posi_y to 2
    /// writes just field 14, and the x and z values read back as 0.
    /// </summary>
    private float _orig_posi_x;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"orig_posi_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_posi_x
    {
      get { return _orig_posi_x; }
      set { _orig_posi_x = value; }
    }
    private float _orig_posi_y;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"orig_posi_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_posi_y
    {
      get { return _orig_posi_y; }
      set { _orig_posi_y = value; }
    }
    private float _orig_posi_z;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"orig_posi_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_posi_z
    {
      get { return _orig_posi_z; }
      set { _orig_posi_z = value; }
    }
    /// <summary>
    /// From field 16 on, the key no longer fits in one byte: for a fixed32 float it is (16 &lt;&lt;
    /// 3) | 5 = 133, which is above 127 and needs two varint bytes. As a result, fields 16 to 43
    /// each cost one byte more than fields 1 to 15.
    /// </summary>
    private float _target_x;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"target_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_x
    {
      get { return _target_x; }
      set { _target_x = value; }
    }
    private float _target_y;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"target_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_y
    {
      get { return _target_y; }
      set { _target_y = value; }
    }
    private float _target_z;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"target_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_z
    {
      get { return _target_z; }
      set { _target_z = value; }
    }
    /// <summary>
    /// A signed int written as a raw varint, so a negative sorting_layer costs ten bytes on the
    /// wire, while small positive values take one.
    /// </summary>
    private int _sorting_layer;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"sorting_layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sorting_layer
    {
      get { return _sorting_layer; }
      set { _sorting_layer = value; }
    }
    /// <summary>
    /// pos_delay, pos_dura, pos_type and re_pos_type form one group.
    /// scale_delay/scale_drua/scale_type/re_scale_type and rat_delay/rat_drua/rat_type/re_rat_type
    /// repeat the same float, float, int, int layout under fields 30 to 33 and 40 to 43.
    /// </summary>
    private float _pos_delay;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"pos_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float pos_delay
    {
      get { return _pos_delay; }
      set { _pos_delay = value; }
    }
    private float _pos_dura;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"pos_dura", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float pos_dura
    {
      get { return _pos_dura; }
      set { _pos_dura = value; }
    }
    private int _pos_type;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos_type
    {
      get { return _pos_type; }
      set { _pos_type = value; }
    }
    private int _re_pos_type;
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"re_pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int re_pos_type
    {
      get { return _re_pos_type; }
      set { _re_pos_type = value; }
    }
    private float _orig_scale_x;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"orig_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_scale_x
    {
      get { return _orig_scale_x; }
      set { _orig_scale_x = value; }
    }
    private float _orig_scale_y;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"orig_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_scale_y
    {
      get { return _orig_scale_y; }
      set { _orig_scale_y = value; }
    }
    private float _orig_scale_z;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"orig_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_scale_z
    {
      get { return _orig_scale_z; }
      set { _orig_scale_z = value; }
    }
    private float _target_scale_x;
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"target_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_scale_x
    {
      get { return _target_scale_x; }
      set { _target_scale_x = value; }
    }
    private float _target_scale_y;
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"target_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_scale_y
    {
      get { return _target_scale_y; }
      set { _target_scale_y = value; }
    }
    private float _target_scale_z;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"target_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_scale_z
    {
      get { return _target_scale_z; }
      set { _target_scale_z = value; }
    }
    private float _scale_delay;
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"scale_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float scale_delay
    {
      get { return _scale_delay; }
      set { _scale_delay = value; }
    }
    /// <summary>
    /// The wire identifies this member by field 31. Renaming the property would leave stored data
    /// readable, but any code or tooling that uses the name scale_drua would stop matching.
    /// </summary>
    private float _scale_drua;
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"scale_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float scale_drua
    {
      get { return _scale_drua; }
      set { _scale_drua = value; }
    }
    private int _scale_type;
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int scale_type
    {
      get { return _scale_type; }
      set { _scale_type = value; }
    }
    private int _re_scale_type;
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"re_scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int re_scale_type
    {
      get { return _re_scale_type; }
      set { _re_scale_type = value; }
    }
    /// <summary>
    /// The orig_rat and target_rat triples take fields 34 to 39 in x, y, z order, mirroring the
    /// position and scale triples.
    /// </summary>
    private float _orig_rat_x;
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"orig_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_rat_x
    {
      get { return _orig_rat_x; }
      set { _orig_rat_x = value; }
    }
    private float _orig_rat_y;
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"orig_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_rat_y
    {
      get { return _orig_rat_y; }
      set { _orig_rat_y = value; }
    }
    private float _orig_rat_z;
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"orig_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_rat_z
    {
      get { return _orig_rat_z; }
      set { _orig_rat_z = value; }
    }
    private float _target_rat_x;
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"target_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_rat_x
    {
      get { return _target_rat_x; }
      set { _target_rat_x = value; }
    }
    private float _target_rat_y;
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"target_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_rat_y
    {
      get { return _target_rat_y; }
      set { _target_rat_y = value; }
    }
    private float _target_rat_z;
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"target_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_rat_z
    {
      get { return _target_rat_z; }
      set { _target_rat_z = value; }
    }
    private float _rat_delay;
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"rat_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rat_delay
    {
      get { return _rat_delay; }
      set { _rat_delay = value; }
    }
    private float _rat_drua;
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"rat_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rat_drua
    {
      get { return _rat_drua; }
      set { _rat_drua = value; }
    }
    private int _rat_type;
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rat_type
    {
      get { return _rat_type; }
      set { _rat_type = value; }
    }
    /// <summary>
    /// Field 43 is the highest number in use. A new member needs a number not yet used, because
    /// reusing any of 1 to 43 would make existing data decode into the wrong property.
    /// </summary>
    private int _re_rat_type;
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int re_rat_type
    {
      get { return _re_rat_type; }
      set { _re_rat_type = value; }
    }
    /// <summary>
    /// Holds any field whose number is not declared in this class. It stays null until protobuf-net
    /// asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, so it is reachable only through IExtensible.
    /// Extensible.GetExtensionObject creates the store in place through the ref when asked, and
    /// otherwise returns whatever is there, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"red_chapter4_info_ARRAY")]
  public partial class red_chapter4_info_ARRAY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net needs this constructor to create the wrapper before adding items.
    /// </summary>
    public red_chapter4_info_ARRAY() {}
    /// <summary>
    /// The list is created once and is readonly, so the list instance never changes;
    /// deserialization adds to it rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<red_chapter4_info> _items = new global::System.Collections.Generic.List<red_chapter4_info>();
    /// <summary>
    /// Repeated field 1 with Default format writes each record as its own length-prefixed
    /// sub-message, with one key per element, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<red_chapter4_info> items
    {
      // The property is getter-only: protobuf-net reads the list through it and appends decoded
      // records. Merging a second payload into the same wrapper therefore concatenates both sets
      // of items, and callers change the table only through the list's own methods.
      get { return _items; }
    }
  
    /// <summary>
    /// The same unknown-field store as on red_chapter4_info, here for wrapper-level fields other
    /// than 1.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
