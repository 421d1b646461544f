/*
 * Declares the protobuf-net contract for one row of a table: an int key at tag 1 marked required,
 * then 42 optional columns at tags 2 to 43, made of two strings, ten ints and thirty floats, most
 * floats grouped as x, y and z triples. Each column is a private field with an initializer,
 * exposed by a plain get/set property whose attribute gives protobuf-net its tag, wire format and
 * default value. When writing, an optional column equal to its declared default is left off the
 * wire, and on reading an absent column keeps its initializer, so both ends agree. Tags this class
 * does not declare are kept in an extension object, so reading and then writing a row does not
 * drop them.
 */
using ProtoBuf;
using System.ComponentModel;
namespace TableProto
{
  /// <summary>
  /// The contract name is the message name protobuf-net uses for this type, such as in a generated
  /// schema; Serializable also marks the type for .NET serializers that look for that attribute.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"haretortoise_chapter9_info")]
  public class haretortoise_chapter9_info : IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor before applying wire
    /// data, so every column starts from its field initializer.
    /// </summary>
    public haretortoise_chapter9_info() {}
    
    private int _ID = default(int);
    /// <summary>
    /// Required means the key is written even when it is 0, unlike the optional columns;
    /// TwosComplement writes a plain varint, so 300 takes 2 bytes after a 1-byte key, while any
    /// negative ID takes 10.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue agree, so an empty path is not written and a reader that
    /// finds no tag 2 ends up with the same empty string.
    /// </summary>
    private string _path = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string path
    {
      get { return _path; }
      set { _path = value; }
    }
    /// <summary>
    /// Same default scheme as path, at tag 3; strings use the Default format, a length prefix
    /// followed by UTF-8 bytes.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _isPreLoad = default(int);
    /// <summary>
    /// This and the other int columns use TwosComplement with a default of 0, so a 0 costs nothing
    /// on the wire, and a negative value is sign-extended to ten varint bytes.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"isPreLoad", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int isPreLoad
    {
      get { return _isPreLoad; }
      set { _isPreLoad = value; }
    }
    private int _is_show = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"is_show", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int is_show
    {
      get { return _is_show; }
      set { _is_show = value; }
    }
    /// <summary>
    /// Kept as a raw int; nothing in this class limits its range, so any int value round-trips
    /// unchanged.
    /// </summary>
    private int _event_type = default(int);
    [ProtoMember(6, IsRequired = false, Name=@"event_type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }
    private float _box_size_x = default(float);
    /// <summary>
    /// FixedSize stores each float as 4 little-endian bytes whatever its magnitude, so a nonzero
    /// float at tags 7 to 15 costs 5 bytes with its key; 0.0f equals the default and is omitted.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name=@"box_size_x", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float box_size_x
    {
      get { return _box_size_x; }
      set { _box_size_x = value; }
    }
    private float _box_size_y = default(float);
    [ProtoMember(8, IsRequired = false, Name=@"box_size_y", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float box_size_y
    {
      get { return _box_size_y; }
      set { _box_size_y = value; }
    }
    private float _box_size_z = default(float);
    [ProtoMember(9, IsRequired = false, Name=@"box_size_z", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float box_size_z
    {
      get { return _box_size_z; }
      set { _box_size_z = value; }
    }
    private float _box_pos_x = default(float);
    [ProtoMember(10, IsRequired = false, Name=@"box_pos_x", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float box_pos_x
    {
      get { return _box_pos_x; }
      set { _box_pos_x = value; }
    }
    private float _box_pos_y = default(float);
    [ProtoMember(11, IsRequired = false, Name=@"box_pos_y", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float box_pos_y
    {
      get { return _box_pos_y; }
      set { _box_pos_y = value; }
    }
    private float _box_pos_z = default(float);
    [ProtoMember(12, IsRequired = false, Name=@"box_pos_z", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float box_pos_z
    {
      get { return _box_pos_z; }
      set { _box_pos_z = value; }
    }
    /// <summary>
    /// Like the box triples, these are three independent floats; nothing here checks them together,
    /// so a row may set x while y and z stay 0.
    /// </summary>
    private float _orig_posi_x = default(float);
    [ProtoMember(13, IsRequired = false, Name=@"orig_posi_x", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float orig_posi_x
    {
      get { return _orig_posi_x; }
      set { _orig_posi_x = value; }
    }
    private float _orig_posi_y = default(float);
    [ProtoMember(14, IsRequired = false, Name=@"orig_posi_y", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float orig_posi_y
    {
      get { return _orig_posi_y; }
      set { _orig_posi_y = value; }
    }
    private float _orig_posi_z = default(float);
    [ProtoMember(15, IsRequired = false, Name=@"orig_posi_z", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float orig_posi_z
    {
      get { return _orig_posi_z; }
      set { _orig_posi_z = value; }
    }
    /// <summary>
    /// From tag 16 on the key needs two varint bytes (16 shifted left by 3 plus wire type 5 gives
    /// 133, above 127), so each nonzero float from here costs 6 bytes instead of 5.
    /// </summary>
    private float _target_x = default(float);
    [ProtoMember(16, IsRequired = false, Name=@"target_x", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float target_x
    {
      get { return _target_x; }
      set { _target_x = value; }
    }
    private float _target_y = default(float);
    [ProtoMember(17, IsRequired = false, Name=@"target_y", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float target_y
    {
      get { return _target_y; }
      set { _target_y = value; }
    }
    private float _target_z = default(float);
    [ProtoMember(18, IsRequired = false, Name=@"target_z", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float target_z
    {
      get { return _target_z; }
      set { _target_z = value; }
    }
    /// <summary>
    /// An int at tag 19, so its key is also two bytes; a value of 1 is written as 3 bytes in total.
    /// </summary>
    private int _sorting_layer = default(int);
    [ProtoMember(19, IsRequired = false, Name=@"sorting_layer", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int sorting_layer
    {
      get { return _sorting_layer; }
      set { _sorting_layer = value; }
    }
    /// <summary>
    /// Because 0 is the default, a reader cannot tell an explicit 0 here, or in any other optional
    /// column, from a column that was never set.
    /// </summary>
    private float _pos_delay = default(float);
    [ProtoMember(20, IsRequired = false, Name=@"pos_delay", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float pos_delay
    {
      get { return _pos_delay; }
      set { _pos_delay = value; }
    }
    private float _pos_dura = default(float);
    [ProtoMember(21, IsRequired = false, Name=@"pos_dura", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float pos_dura
    {
      get { return _pos_dura; }
      set { _pos_dura = value; }
    }
    private int _pos_type = default(int);
    [ProtoMember(22, IsRequired = false, Name=@"pos_type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int pos_type
    {
      get { return _pos_type; }
      set { _pos_type = value; }
    }
    /// <summary>
    /// Serialized apart from pos_type at tag 23; nothing in this class relates the two values.
    /// </summary>
    private int _re_pos_type = default(int);
    [ProtoMember(23, IsRequired = false, Name=@"re_pos_type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int re_pos_type
    {
      get { return _re_pos_type; }
      set { _re_pos_type = value; }
    }
    /// <summary>
    /// The scale triples default to 0 like every float here, not to 1, so a row that omits them is
    /// read back with 0 in each component.
    /// </summary>
    private float _orig_scale_x = default(float);
    [ProtoMember(24, IsRequired = false, Name=@"orig_scale_x", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float orig_scale_x
    {
      get { return _orig_scale_x; }
      set { _orig_scale_x = value; }
    }
    private float _orig_scale_y = default(float);
    [ProtoMember(25, IsRequired = false, Name=@"orig_scale_y", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float orig_scale_y
    {
      get { return _orig_scale_y; }
      set { _orig_scale_y = value; }
    }
    private float _orig_scale_z = default(float);
    [ProtoMember(26, IsRequired = false, Name=@"orig_scale_z", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float orig_scale_z
    {
      get { return _orig_scale_z; }
      set { _orig_scale_z = value; }
    }
    private float _target_scale_x = default(float);
    [ProtoMember(27, IsRequired = false, Name=@"target_scale_x", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float target_scale_x
    {
      get { return _target_scale_x; }
      set { _target_scale_x = value; }
    }
    private float _target_scale_y = default(float);
    [ProtoMember(28, IsRequired = false, Name=@"target_scale_y", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float target_scale_y
    {
      get { return _target_scale_y; }
      set { _target_scale_y = value; }
    }
    private float _target_scale_z = default(float);
    [ProtoMember(29, IsRequired = false, Name=@"target_scale_z", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float target_scale_z
    {
      get { return _target_scale_z; }
      set { _target_scale_z = value; }
    }
    private float _scale_delay = default(float);
    [ProtoMember(30, IsRequired = false, Name=@"scale_delay", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float scale_delay
    {
      get { return _scale_delay; }
      set { _scale_delay = value; }
    }
    /// <summary>
    /// The Name in the attribute is what a generated schema shows, and the tag is what the wire
    /// uses, so renaming the property alone leaves stored data readable.
    /// </summary>
    private float _scale_drua = default(float);
    [ProtoMember(31, IsRequired = false, Name=@"scale_drua", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float scale_drua
    {
      get { return _scale_drua; }
      set { _scale_drua = value; }
    }
    private int _scale_type = default(int);
    [ProtoMember(32, IsRequired = false, Name=@"scale_type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int scale_type
    {
      get { return _scale_type; }
      set { _scale_type = value; }
    }
    private int _re_scale_type = default(int);
    [ProtoMember(33, IsRequired = false, Name=@"re_scale_type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int re_scale_type
    {
      get { return _re_scale_type; }
      set { _re_scale_type = value; }
    }
    /// <summary>
    /// The orig_rat and target_rat triples follow the same pattern as position and scale at tags 34
    /// to 39; tag numbers, not names or declaration order, identify each value on the wire, so
    /// changing a tag makes data already written under the old tag read as unknown.
    /// </summary>
    private float _orig_rat_x = default(float);
    [ProtoMember(34, IsRequired = false, Name=@"orig_rat_x", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float orig_rat_x
    {
      get { return _orig_rat_x; }
      set { _orig_rat_x = value; }
    }
    private float _orig_rat_y = default(float);
    [ProtoMember(35, IsRequired = false, Name=@"orig_rat_y", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float orig_rat_y
    {
      get { return _orig_rat_y; }
      set { _orig_rat_y = value; }
    }
    private float _orig_rat_z = default(float);
    [ProtoMember(36, IsRequired = false, Name=@"orig_rat_z", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float orig_rat_z
    {
      get { return _orig_rat_z; }
      set { _orig_rat_z = value; }
    }
    private float _target_rat_x = default(float);
    [ProtoMember(37, IsRequired = false, Name=@"target_rat_x", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float target_rat_x
    {
      get { return _target_rat_x; }
      set { _target_rat_x = value; }
    }
    private float _target_rat_y = default(float);
    [ProtoMember(38, IsRequired = false, Name=@"target_rat_y", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float target_rat_y
    {
      get { return _target_rat_y; }
      set { _target_rat_y = value; }
    }
    private float _target_rat_z = default(float);
    [ProtoMember(39, IsRequired = false, Name=@"target_rat_z", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float target_rat_z
    {
      get { return _target_rat_z; }
      set { _target_rat_z = value; }
    }
    private float _rat_delay = default(float);
    [ProtoMember(40, IsRequired = false, Name=@"rat_delay", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float rat_delay
    {
      get { return _rat_delay; }
      set { _rat_delay = value; }
    }
    private float _rat_drua = default(float);
    [ProtoMember(41, IsRequired = false, Name=@"rat_drua", DataFormat = DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float rat_drua
    {
      get { return _rat_drua; }
      set { _rat_drua = value; }
    }
    private int _rat_type = default(int);
    [ProtoMember(42, IsRequired = false, Name=@"rat_type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int rat_type
    {
      get { return _rat_type; }
      set { _rat_type = value; }
    }
    /// <summary>
    /// Last column, tag 43; a new column needs a tag not used above to stay readable alongside
    /// existing data.
    /// </summary>
    private int _re_rat_type = default(int);
    [ProtoMember(43, IsRequired = false, Name=@"re_rat_type", DataFormat = DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int re_rat_type
    {
      get { return _re_rat_type; }
      set { _re_rat_type = value; }
    }
    /// <summary>
    /// Holds the tags this class does not declare; protobuf-net fills it while reading and writes
    /// its contents back when serializing, and it stays null until first needed.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is only reachable through IExtensible;
    /// Extensible.GetExtensionObject creates the backing store on first use when createIfMissing is
    /// true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
