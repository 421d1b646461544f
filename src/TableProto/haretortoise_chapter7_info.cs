/*
 * Defines protobuf-net contracts for one row type, haretortoise_chapter7_info, and a wrapper,
 * haretortoise_chapter7_info_ARRAY, whose one repeated field holds rows. Each row has a required
 * int ID at tag 1, two strings and forty further optional int and float fields. Each field is a
 * plain backing field behind a pass-through property, with no validation or cross-field logic.
 * Floats use fixed 32-bit encoding and ints use varint. An optional field equal to its declared
 * default is not written, so a reader gets the field initializer back. Both classes keep an
 * extension object, so tags they do not declare survive a read-write round trip.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace TableProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"haretortoise_chapter7_info")]
  public partial class haretortoise_chapter7_info : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// No initializer, so a new instance holds 0. Because ID is the only required member, it is
    /// written even when it is 0.
    /// </summary>
    private int _ID;
    /// <summary>
    /// Both strings start as empty rather than null, which matches their DefaultValue(""). An unset
    /// string is therefore omitted on write and reads back as empty.
    /// </summary>
    private string _path = string.Empty;
    private string _name = string.Empty;
    /// <summary>
    /// Each int below starts at 0 and each float at 0f, matching its property's DefaultValue. A
    /// zero is therefore not emitted, and a missing field reads back as zero.
    /// </summary>
    private int _isPreLoad = default(int);
    private int _is_show = default(int);
    private int _event_type = default(int);
    /// <summary>
    /// The x, y and z values are separate floats rather than a vector type, so any code that uses
    /// them must build each triplet itself.
    /// </summary>
    private float _box_size_x = default(float);
    private float _box_size_y = default(float);
    private float _box_size_z = default(float);
    private float _box_pos_x = default(float);
    private float _box_pos_y = default(float);
    private float _box_pos_z = default(float);
    private float _orig_posi_x = default(float);
    private float _orig_posi_y = default(float);
    private float _orig_posi_z = default(float);
    private float _target_x = default(float);
    private float _target_y = default(float);
    private float _target_z = default(float);
    /// <summary>
    /// sorting_layer sits between the target floats (tags 16 to 18) and pos_delay (tag 20), and the
    /// tags here follow declaration order.
    /// </summary>
    private int _sorting_layer = default(int);
    private float _pos_delay = default(float);
    private float _pos_dura = default(float);
    private int _pos_type = default(int);
    private int _re_pos_type = default(int);
    private float _orig_scale_x = default(float);
    private float _orig_scale_y = default(float);
    private float _orig_scale_z = default(float);
    private float _target_scale_x = default(float);
    private float _target_scale_y = default(float);
    private float _target_scale_z = default(float);
    private float _scale_delay = default(float);
    /// <summary>
    /// scale_drua and rat_drua are spelled differently from pos_dura. Only the tag number goes into
    /// the binary encoding, so renaming a property would leave existing data readable.
    /// </summary>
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
    /// Stays null until the deserializer meets a tag this class does not declare, or until
    /// GetExtensionObject is called with createIfMissing true. It holds those unknown fields so
    /// they are written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Tag 1, required. TwosComplement is plain varint, so an ID from 0 to 127 takes one byte,
    /// while a negative ID takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    /// <summary>
    /// DataFormat.Default on a string gives a length-prefixed UTF-8 field.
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
    /// Written only when nonzero. For example, isPreLoad = 1 emits the key (4 &lt;&lt; 3) | 0 =
    /// 0x20 and then the byte 0x01, two bytes in all.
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
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int event_type
    {
      get { return _event_type; }
      set { _event_type = value; }
    }
    /// <summary>
    /// FixedSize on a float gives wire type 5, which is always four bytes after the key. For tag 7
    /// the key is (7 &lt;&lt; 3) | 5 = 0x3D, so a nonzero box_size_x costs five bytes whatever its
    /// value.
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
    /// <summary>
    /// The orig_posi triplet uses tags 13 to 15, the last tags whose keys fit in one byte. From
    /// target_x at tag 16 onward every key takes two varint bytes.
    /// </summary>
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
    /// The key for tag 19 is (19 &lt;&lt; 3) | 0 = 152, which is above 127, so it takes two bytes.
    /// A negative layer value adds ten more bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"sorting_layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sorting_layer
    {
      get { return _sorting_layer; }
      set { _sorting_layer = value; }
    }
    /// <summary>
    /// Like every float here, pos_delay is skipped on write only when it equals the default 0f. Any
    /// other value costs the two-byte key plus four bytes.
    /// </summary>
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
    /// The setter accepts any int. Nothing in this class limits pos_type or re_pos_type to a set of
    /// values.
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
    /// <summary>
    /// The default is 0f, not 1, as for every float here. A row that leaves out a scale field reads
    /// back 0, so a reader cannot tell an omitted value from an explicit zero.
    /// </summary>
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
    /// Tag 31 pairs with scale_delay at tag 30, just as pos_dura (tag 21) pairs with pos_delay (tag
    /// 20).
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
    /// The orig_rat and target_rat triplets take tags 34 to 39. They follow the same orig then
    /// target layout as the position and scale groups.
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
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"rat_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float rat_drua
    {
      get { return _rat_drua; }
      set { _rat_drua = value; }
    }
    /// <summary>
    /// rat_type and re_rat_type end the row in the same type then re_type order used for position
    /// (tags 22 to 23) and scale (tags 32 to 33).
    /// </summary>
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rat_type
    {
      get { return _rat_type; }
      set { _rat_type = value; }
    }
    /// <summary>
    /// Tag 43 is the highest in use. If another member reused any tag from 1 to 43, existing data
    /// would decode into it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int re_rat_type
    {
      get { return _re_rat_type; }
      set { _re_rat_type = value; }
    }
    /// <summary>
    /// Passes the field by ref, so Extensible.GetExtensionObject can create and store the object on
    /// first demand when createIfMissing is true. With false it may return null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"haretortoise_chapter7_info_ARRAY")]
  public partial class haretortoise_chapter7_info_ARRAY : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Readonly and created here, so items is never null. The deserializer appends decoded rows to
    /// this list, so reading into an instance that already holds rows keeps the old ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TableProto.haretortoise_chapter7_info> _items = new global::System.Collections.Generic.List<TableProto.haretortoise_chapter7_info>();
    /// <summary>
    /// Repeated tag 1. Each row is written as a length-delimited nested message in list order. An
    /// empty list writes nothing and reads back as an empty list.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TableProto.haretortoise_chapter7_info> items
    {
      // Get-only. Callers add, remove or clear rows through the returned list, and that same list
      // instance is what gets serialized.
      get { return _items; }
    }
  
    /// <summary>
    /// Separate from the rows' own extension objects, it keeps only unknown tags found at the
    /// wrapper level.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
