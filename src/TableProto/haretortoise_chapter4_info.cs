/*
 * Defines one row of the haretortoise_chapter4_info table as a protobuf-net contract of 43
 * numbered members: an int key, two strings, and int and float settings. protobuf-net reads and
 * writes each member by its tag number. The floats come in x/y/z triples: box size and box
 * position, then orig and target triples for posi, scale and rat. Each of those last three groups
 * ends with a delay, a second float, and two int type codes. Every property passes straight
 * through to its backing field with no checks, so any value, negative or NaN included, is stored
 * as given. Fields the contract does not know are kept in the extension object, so they survive a
 * read followed by a rewrite.
 */
namespace TableProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"haretortoise_chapter4_info")]
  public partial class haretortoise_chapter4_info : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The only member marked IsRequired, so protobuf-net writes it even when it is 0; having no
    /// initializer, a new instance starts with ID 0.
    /// </summary>
    private int _ID;
    /// <summary>
    /// Each initializer from here down equals the DefaultValue on its property. protobuf-net leaves
    /// a non-required member out of the output when it equals that default, and on read an absent
    /// member just keeps its initializer. Changing one of the pair without the other therefore
    /// makes an omitted value come back different from what was saved.
    /// </summary>
    private string _path = "";
    private string _name = "";
    /// <summary>
    /// Int members use TwosComplement, a plain varint: 1 takes one byte and 300 takes two, while
    /// any negative value takes ten, since it is widened to 64 bits before encoding.
    /// </summary>
    private int _isPreLoad = default(int);
    private int _is_show = default(int);
    private int _event_type = default(int);
    /// <summary>
    /// Floats use FixedSize, so each value that is written costs four bytes plus its key. For
    /// box_size_x, tag 7 and wire type 5 give the key 7*8+5 = 61, one byte, for five bytes in all.
    /// </summary>
    private float _box_size_x = default(float);
    private float _box_size_y = default(float);
    private float _box_size_z = default(float);
    private float _box_pos_x = default(float);
    private float _box_pos_y = default(float);
    private float _box_pos_z = default(float);
    /// <summary>
    /// The orig_posi_* triple pairs with target_x, target_y and target_z (tags 16 to 18), whose
    /// names carry no posi.
    /// </summary>
    private float _orig_posi_x = default(float);
    private float _orig_posi_y = default(float);
    private float _orig_posi_z = default(float);
    private float _target_x = default(float);
    private float _target_y = default(float);
    private float _target_z = default(float);
    private int _sorting_layer = default(int);
    /// <summary>
    /// pos_delay, pos_dura, pos_type and re_pos_type close the position group. The scale and rat
    /// groups repeat this layout, with *_drua in place of *_dura.
    /// </summary>
    private float _pos_delay = default(float);
    private float _pos_dura = default(float);
    private int _pos_type = default(int);
    private int _re_pos_type = default(int);
    /// <summary>
    /// The scale group takes tags 24 to 33 in the same order as the rat group's 34 to 43: orig
    /// triple, target triple, delay, *_drua, type, re_*_type.
    /// </summary>
    private float _orig_scale_x = default(float);
    private float _orig_scale_y = default(float);
    private float _orig_scale_z = default(float);
    private float _target_scale_x = default(float);
    private float _target_scale_y = default(float);
    private float _target_scale_z = default(float);
    private float _scale_delay = default(float);
    private float _scale_drua = default(float);
    private int _scale_type = default(int);
    private int _re_scale_type = default(int);
    private float _orig_rat_x = default(float);
    private float _orig_rat_y = default(float);
    private float _orig_rat_z = default(float);
    private float _target_rat_x = default(float);
    private float _target_rat_y = default(float);
    private float _target_rat_z = default(float);
    private float _rat_delay = default(float);
    private float _rat_drua = default(float);
    private int _rat_type = default(int);
    private int _re_rat_type = default(int);
    /// <summary>
    /// Holds fields from the stream that match no ProtoMember tag here. It stays null until
    /// protobuf-net asks for it with createIfMissing true, and is reused after that.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tag numbers, not property names, identify members on the wire. Renaming ID leaves stored
    /// rows readable, but changing the 1, or giving tag 1 to another member, makes stored rows
    /// decode into the wrong property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// Strings use the Default format, a length-prefixed UTF-8 value. Tag 2 keeps the key to one
    /// byte, so a written path costs its byte length plus at least two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string path
    {
      get { return _path; }
      set { _path = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Read and written as an int, not a bool: a 0 is omitted from the output and any other value
    /// round-trips unchanged, 2 and -1 included.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isPreLoad
    {
      get { return _isPreLoad; }
      set { _isPreLoad = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_show
    {
      get { return _is_show; }
      set { _is_show = value; }
    }
    /// <summary>
    /// Stored as a raw int; nothing in this class limits it to a known set of codes or checks it
    /// against the other members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }
    /// <summary>
    /// Like every float member, this one defaults to 0, so a size of exactly 0 is left out when
    /// writing and comes back as 0 from the initializer on read.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"box_size_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_size_x
    {
      get { return _box_size_x; }
      set { _box_size_x = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"box_size_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_size_y
    {
      get { return _box_size_y; }
      set { _box_size_y = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"box_size_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_size_z
    {
      get { return _box_size_z; }
      set { _box_size_z = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"box_pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_pos_x
    {
      get { return _box_pos_x; }
      set { _box_pos_x = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"box_pos_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_pos_y
    {
      get { return _box_pos_y; }
      set { _box_pos_y = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"box_pos_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float box_pos_z
    {
      get { return _box_pos_z; }
      set { _box_pos_z = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"orig_posi_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_posi_x
    {
      get { return _orig_posi_x; }
      set { _orig_posi_x = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"orig_posi_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_posi_y
    {
      get { return _orig_posi_y; }
      set { _orig_posi_y = value; }
    }
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"orig_posi_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_posi_z
    {
      get { return _orig_posi_z; }
      set { _orig_posi_z = value; }
    }
    /// <summary>
    /// Tag 16 is the first member whose key needs two bytes: 16*8+5 = 133, which is over 127. From
    /// here on, each written float costs six bytes instead of five.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"target_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_x
    {
      get { return _target_x; }
      set { _target_x = value; }
    }
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"target_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_y
    {
      get { return _target_y; }
      set { _target_y = value; }
    }
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"target_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_z
    {
      get { return _target_z; }
      set { _target_z = value; }
    }
    /// <summary>
    /// A plain varint like the other ints; a negative sorting_layer is allowed and costs ten bytes
    /// plus its two-byte key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"sorting_layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sorting_layer
    {
      get { return _sorting_layer; }
      set { _sorting_layer = value; }
    }
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"pos_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float pos_delay
    {
      get { return _pos_delay; }
      set { _pos_delay = value; }
    }
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"pos_dura", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float pos_dura
    {
      get { return _pos_dura; }
      set { _pos_dura = value; }
    }
    /// <summary>
    /// pos_type and re_pos_type are bare ints with no enum behind them in this class, so any
    /// integer round-trips, including codes no reader handles.
    /// </summary>
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int pos_type
    {
      get { return _pos_type; }
      set { _pos_type = value; }
    }
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"re_pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int re_pos_type
    {
      get { return _re_pos_type; }
      set { _re_pos_type = value; }
    }
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"orig_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_scale_x
    {
      get { return _orig_scale_x; }
      set { _orig_scale_x = value; }
    }
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"orig_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_scale_y
    {
      get { return _orig_scale_y; }
      set { _orig_scale_y = value; }
    }
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"orig_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_scale_z
    {
      get { return _orig_scale_z; }
      set { _orig_scale_z = value; }
    }
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"target_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_scale_x
    {
      get { return _target_scale_x; }
      set { _target_scale_x = value; }
    }
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"target_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_scale_y
    {
      get { return _target_scale_y; }
      set { _target_scale_y = value; }
    }
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"target_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_scale_z
    {
      get { return _target_scale_z; }
      set { _target_scale_z = value; }
    }
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"scale_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float scale_delay
    {
      get { return _scale_delay; }
      set { _scale_delay = value; }
    }
    /// <summary>
    /// The spelling scale_drua is used for the property, the field and the wire Name. Only tag 31
    /// matters on the wire, so respelling the property keeps stored data readable but breaks code
    /// that refers to it by name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"scale_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float scale_drua
    {
      get { return _scale_drua; }
      set { _scale_drua = value; }
    }
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int scale_type
    {
      get { return _scale_type; }
      set { _scale_type = value; }
    }
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"re_scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int re_scale_type
    {
      get { return _re_scale_type; }
      set { _re_scale_type = value; }
    }
    /// <summary>
    /// The rat triples follow the same orig/target pattern as posi and scale, each axis with
    /// default 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"orig_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_rat_x
    {
      get { return _orig_rat_x; }
      set { _orig_rat_x = value; }
    }
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"orig_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_rat_y
    {
      get { return _orig_rat_y; }
      set { _orig_rat_y = value; }
    }
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"orig_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float orig_rat_z
    {
      get { return _orig_rat_z; }
      set { _orig_rat_z = value; }
    }
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"target_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_rat_x
    {
      get { return _target_rat_x; }
      set { _target_rat_x = value; }
    }
    [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"target_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_rat_y
    {
      get { return _target_rat_y; }
      set { _target_rat_y = value; }
    }
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"target_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float target_rat_z
    {
      get { return _target_rat_z; }
      set { _target_rat_z = value; }
    }
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"rat_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rat_delay
    {
      get { return _rat_delay; }
      set { _rat_delay = value; }
    }
    /// <summary>
    /// rat_drua matches scale_drua in spelling and format, a four-byte fixed float under tag 41.
    /// </summary>
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"rat_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rat_drua
    {
      get { return _rat_drua; }
      set { _rat_drua = value; }
    }
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rat_type
    {
      get { return _rat_type; }
      set { _rat_type = value; }
    }
    /// <summary>
    /// The highest tag, 43. A new member needs a tag number not used above, so existing data still
    /// decodes into the same properties.
    /// </summary>
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int re_rat_type
    {
      get { return _re_rat_type; }
      set { _re_rat_type = value; }
    }

    /// <summary>
    /// protobuf-net calls this explicit interface implementation, not user code.
    /// Extensible.GetExtensionObject creates the store in extensionObject on first need when
    /// createIfMissing is true; otherwise it returns whatever is there, possibly null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
