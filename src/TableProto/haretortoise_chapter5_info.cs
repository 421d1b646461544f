/*
 * Holds the rows of one table as protobuf-net contracts. haretortoise_chapter5_info is a single
 * row of 43 numbered fields, and haretortoise_chapter5_info_ARRAY wraps a list of such rows under
 * tag 1, so a whole list travels as one message. The protobuf-net serializer reads and writes both
 * types through their public properties and uses the tag numbers in the ProtoMember attributes as
 * each field's wire identity; property names and Name values only label fields in a generated
 * schema. Neither type has logic beyond field storage, so all behaviour comes from the attributes
 * and the initializer defaults, and both keep an extension object for tags they do not declare.
 */
namespace TableProto
{
    /// <summary>
    /// The contract Name fixes the message name used in a generated .proto schema, while
    /// Serializable also lets .NET serializers that check SerializableAttribute accept the type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"haretortoise_chapter5_info")]
    public class haretortoise_chapter5_info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates each instance through this parameterless constructor before filling
        /// it, so the field initializers below are the values a property keeps when its tag is
        /// absent from the input.
        /// </summary>
        public haretortoise_chapter5_info() {}
        
        private int _ID;
        /// <summary>
        /// ID is the only member with IsRequired = true, so it is written even when it is 0. The
        /// key for tag 1 with varint wire type is (1 &lt;&lt; 3) | 0 = 0x08, so ID = 0 costs the
        /// two bytes 0x08 0x00. Every other member is skipped on write when it equals its
        /// DefaultValue.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Initialized to string.Empty rather than null, so a row read without tag 2 returns ""
        /// from path. With DefaultValue("") an empty path is also left off the wire, so "" and an
        /// absent field cannot be told apart after a round trip. Strings go out length-prefixed as
        /// UTF-8 under wire type 2, with key (2 &lt;&lt; 3) | 2 = 0x12.
        /// </summary>
        private string _path = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }
        /// <summary>
        /// name follows the same rule as path under tag 3: an empty value is not written and reads
        /// back as "".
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
        /// TwosComplement writes the int as a plain varint, so values from 0 to 127 take one byte.
        /// Any negative value is sign-extended to 64 bits and takes ten bytes plus the key, while 0
        /// is omitted because it matches DefaultValue.
        /// </summary>
        private int _isPreLoad = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }
        private int _is_show = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_show
        {
            get { return _is_show; }
            set { _is_show = value; }
        }
        private int _event_type = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }
        /// <summary>
        /// FixedSize floats are written as four little-endian bytes under wire type 5, whatever
        /// their magnitude; for tag 7 the key is (7 &lt;&lt; 3) | 5 = 61. A value equal to 0
        /// matches the default and is not written. The members from here through tag 18 come in x,
        /// y, z triples of this same form.
        /// </summary>
        private float _box_size_x = default(float);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"box_size_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_x
        {
            get { return _box_size_x; }
            set { _box_size_x = value; }
        }
        private float _box_size_y = default(float);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"box_size_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_y
        {
            get { return _box_size_y; }
            set { _box_size_y = value; }
        }
        private float _box_size_z = default(float);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"box_size_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_z
        {
            get { return _box_size_z; }
            set { _box_size_z = value; }
        }
        private float _box_pos_x = default(float);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"box_pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_x
        {
            get { return _box_pos_x; }
            set { _box_pos_x = value; }
        }
        private float _box_pos_y = default(float);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"box_pos_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_y
        {
            get { return _box_pos_y; }
            set { _box_pos_y = value; }
        }
        private float _box_pos_z = default(float);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"box_pos_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_z
        {
            get { return _box_pos_z; }
            set { _box_pos_z = value; }
        }
        private float _orig_posi_x = default(float);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"orig_posi_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_x
        {
            get { return _orig_posi_x; }
            set { _orig_posi_x = value; }
        }
        private float _orig_posi_y = default(float);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"orig_posi_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_y
        {
            get { return _orig_posi_y; }
            set { _orig_posi_y = value; }
        }
        private float _orig_posi_z = default(float);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"orig_posi_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_z
        {
            get { return _orig_posi_z; }
            set { _orig_posi_z = value; }
        }
        /// <summary>
        /// From tag 16 on, a field key no longer fits in one varint byte. target_x has key (16
        /// &lt;&lt; 3) | 5 = 133, encoded as the two bytes 0x85 0x01, so every member from here
        /// down costs one byte more per present value than those above.
        /// </summary>
        private float _target_x = default(float);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"target_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_x
        {
            get { return _target_x; }
            set { _target_x = value; }
        }
        private float _target_y = default(float);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"target_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_y
        {
            get { return _target_y; }
            set { _target_y = value; }
        }
        private float _target_z = default(float);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"target_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_z
        {
            get { return _target_z; }
            set { _target_z = value; }
        }
        /// <summary>
        /// sorting_layer uses the varint rule above under tag 19, so sorting_layer = -1 is written
        /// as a two-byte key, (19 &lt;&lt; 3) | 0 = 152 encoded as 0x98 0x01, followed by ten value
        /// bytes, twelve in all. A value of 0 is omitted.
        /// </summary>
        private int _sorting_layer = default(int);
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"sorting_layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sorting_layer
        {
            get { return _sorting_layer; }
            set { _sorting_layer = value; }
        }
        /// <summary>
        /// pos_delay, pos_dura, pos_type and re_pos_type, tags 20 to 23, close the position group,
        /// with floats under the FixedSize rule and ints under the TwosComplement rule described
        /// above.
        /// </summary>
        private float _pos_delay = default(float);
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"pos_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_delay
        {
            get { return _pos_delay; }
            set { _pos_delay = value; }
        }
        private float _pos_dura = default(float);
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"pos_dura", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_dura
        {
            get { return _pos_dura; }
            set { _pos_dura = value; }
        }
        private int _pos_type = default(int);
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos_type
        {
            get { return _pos_type; }
            set { _pos_type = value; }
        }
        private int _re_pos_type = default(int);
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"re_pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_pos_type
        {
            get { return _re_pos_type; }
            set { _re_pos_type = value; }
        }
        /// <summary>
        /// The scale_ members, tags 24 to 33, and the rat_ members, tags 34 to 43, repeat one
        /// pattern: an orig x, y, z float triple, a target triple, then a delay float, a drua
        /// float, a type int and a re_ type int.
        /// </summary>
        private float _orig_scale_x = default(float);
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"orig_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_x
        {
            get { return _orig_scale_x; }
            set { _orig_scale_x = value; }
        }
        private float _orig_scale_y = default(float);
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"orig_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_y
        {
            get { return _orig_scale_y; }
            set { _orig_scale_y = value; }
        }
        private float _orig_scale_z = default(float);
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"orig_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_z
        {
            get { return _orig_scale_z; }
            set { _orig_scale_z = value; }
        }
        private float _target_scale_x = default(float);
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"target_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_x
        {
            get { return _target_scale_x; }
            set { _target_scale_x = value; }
        }
        private float _target_scale_y = default(float);
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"target_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_y
        {
            get { return _target_scale_y; }
            set { _target_scale_y = value; }
        }
        private float _target_scale_z = default(float);
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"target_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_z
        {
            get { return _target_scale_z; }
            set { _target_scale_z = value; }
        }
        private float _scale_delay = default(float);
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"scale_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_delay
        {
            get { return _scale_delay; }
            set { _scale_delay = value; }
        }
        /// <summary>
        /// Renaming this property does not change the wire format, since tag 31 alone identifies
        /// the field; only a schema generated from the contract would show the new name. Changing
        /// the tag number, by contrast, would stop data written earlier from reaching this member,
        /// and those bytes would land in the extension object instead.
        /// </summary>
        private float _scale_drua = default(float);
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"scale_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_drua
        {
            get { return _scale_drua; }
            set { _scale_drua = value; }
        }
        private int _scale_type = default(int);
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int scale_type
        {
            get { return _scale_type; }
            set { _scale_type = value; }
        }
        private int _re_scale_type = default(int);
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"re_scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_scale_type
        {
            get { return _re_scale_type; }
            set { _re_scale_type = value; }
        }
        private float _orig_rat_x = default(float);
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"orig_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_x
        {
            get { return _orig_rat_x; }
            set { _orig_rat_x = value; }
        }
        private float _orig_rat_y = default(float);
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"orig_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_y
        {
            get { return _orig_rat_y; }
            set { _orig_rat_y = value; }
        }
        private float _orig_rat_z = default(float);
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"orig_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_z
        {
            get { return _orig_rat_z; }
            set { _orig_rat_z = value; }
        }
        private float _target_rat_x = default(float);
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"target_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_x
        {
            get { return _target_rat_x; }
            set { _target_rat_x = value; }
        }
        private float _target_rat_y = default(float);
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"target_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_y
        {
            get { return _target_rat_y; }
            set { _target_rat_y = value; }
        }
        private float _target_rat_z = default(float);
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"target_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_z
        {
            get { return _target_rat_z; }
            set { _target_rat_z = value; }
        }
        private float _rat_delay = default(float);
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"rat_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_delay
        {
            get { return _rat_delay; }
            set { _rat_delay = value; }
        }
        private float _rat_drua = default(float);
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"rat_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_drua
        {
            get { return _rat_drua; }
            set { _rat_drua = value; }
        }
        private int _rat_type = default(int);
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }
        private int _re_rat_type = default(int);
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_rat_type
        {
            get { return _re_rat_type; }
            set { _re_rat_type = value; }
        }
        /// <summary>
        /// Holds the bytes of any field whose tag is not declared above. A row read from data with
        /// extra tags and written again therefore keeps those fields instead of dropping them. The
        /// field stays null until something asks for it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this explicit IExtensible implementation. With createIfMissing true,
        /// Extensible.GetExtensionObject creates the store on first use and stores it back through
        /// the ref field. With false it returns the current value, which can be null when no
        /// unknown field has been seen.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Wraps a list of rows so that a whole collection travels as one message, with the rows
    /// repeated under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"haretortoise_chapter5_info_ARRAY")]
    public class haretortoise_chapter5_info_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once, is readonly, and is exposed only through a getter, so
        /// protobuf-net fills it by adding to the existing instance. Merging data into an ARRAY
        /// that already holds rows appends the new rows after them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TableProto.haretortoise_chapter5_info> _items = new global::System.Collections.Generic.List<TableProto.haretortoise_chapter5_info>();
        /// <summary>
        /// Each row is written as a length-delimited submessage under key (1 &lt;&lt; 3) | 2 =
        /// 0x0A, once per element in list order. A list of three rows yields three such entries; an
        /// empty list writes nothing and reads back as an empty list, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TableProto.haretortoise_chapter5_info> items
        {
            get { return _items; }
        }
  
        /// <summary>
        /// Same unknown-field store as in the row type, here for tags other than 1 at the list
        /// level.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
            
}
