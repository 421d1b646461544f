/*
 * Defines the protobuf-net contract for one table row, haretortoise_chapter10_info, and a wrapper
 * message that holds a list of those rows. When a reader deserializes the wrapper, it fills items
 * with one row object per repeated entry. Each row property is a plain get/set pair over a private
 * field, so every encoding rule lives in the attributes. Wire identity comes from the number in
 * ProtoMemberAttribute, not from the property name or declaration order, so changing a number or a
 * DataFormat breaks data written the other way. Both classes keep fields they do not declare in an
 * extension object.
 */
namespace TableProto
{
    /// <summary>
    /// The contract Name is the message name protobuf-net uses when it produces schema text. The
    /// serialized bytes carry only field numbers, so renaming the C# class alone does not change
    /// the data.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = @"haretortoise_chapter10_info")]
    [global::System.Serializable]
    public class haretortoise_chapter10_info : ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this parameterless constructor before filling fields. The field
        /// initializers run at that point, which is how absent optional fields end up with their
        /// defaults.
        /// </summary>
        public haretortoise_chapter10_info() {}

        /// <summary>
        /// Backing field for the only member marked required; it stays 0 until deserialization sets
        /// it.
        /// </summary>
        private int _ID;
        /// <summary>
        /// IsRequired true makes protobuf-net write tag 1 on every serialize, even when the value
        /// is 0, unlike the optional members below. TwosComplement is the plain varint form: small
        /// positive values take one or two bytes, but any negative value takes ten. Switching to
        /// ZigZag would shorten negatives but changes the wire format.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Initialised to string.Empty to match DefaultValueAttribute(""). A row read from data
        /// without field 2 therefore returns an empty string, not null.
        /// </summary>
        private string _path = string.Empty;
        /// <summary>
        /// This member is optional with a declared default, so protobuf-net leaves it out of the
        /// output when the value equals "". After a round trip, "written as empty" and "not
        /// written" look the same.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"path", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }
        /// <summary>
        /// Follows the same string rule as path: field 3 is omitted when empty and restored as
        /// string.Empty on read.
        /// </summary>
        private string _name = string.Empty;
        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Int members like this default to 0 through DefaultValueAttribute, so 0 is never written
        /// and a missing field reads back as 0. Any nonzero value costs a tag byte plus a varint.
        /// </summary>
        private int _isPreLoad;
        [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"isPreLoad", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }
        private int _is_show;
        [ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"is_show", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int is_show
        {
            get { return _is_show; }
            set { _is_show = value; }
        }
        /// <summary>
        /// Fields 4 to 6 share one encoding. For example, is_show = 1 is written as two bytes: the
        /// tag for field 5, then the varint 1.
        /// </summary>
        private int _event_type;
        [ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"event_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }
        /// <summary>
        /// FixedSize floats use the 32-bit wire type, so each nonzero value takes four bytes after
        /// its tag, whatever its magnitude. A value of exactly 0 equals default(float) and is
        /// skipped.
        /// </summary>
        private float _box_size_x;
        [ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"box_size_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float box_size_x
        {
            get { return _box_size_x; }
            set { _box_size_x = value; }
        }
        private float _box_size_y;
        [ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"box_size_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float box_size_y
        {
            get { return _box_size_y; }
            set { _box_size_y = value; }
        }
        private float _box_size_z;
        [ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"box_size_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float box_size_z
        {
            get { return _box_size_z; }
            set { _box_size_z = value; }
        }
        private float _box_pos_x;
        [ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"box_pos_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float box_pos_x
        {
            get { return _box_pos_x; }
            set { _box_pos_x = value; }
        }
        private float _box_pos_y;
        [ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name = @"box_pos_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float box_pos_y
        {
            get { return _box_pos_y; }
            set { _box_pos_y = value; }
        }
        /// <summary>
        /// The three box_pos fields follow box_size_x to z with the same fixed 32-bit encoding.
        /// Each axis is an independent field, so one can be present while another is absent and
        /// reads back as 0.
        /// </summary>
        private float _box_pos_z;
        [ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"box_pos_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float box_pos_z
        {
            get { return _box_pos_z; }
            set { _box_pos_z = value; }
        }
        /// <summary>
        /// orig_posi and target (fields 13 to 18) form another pair of x/y/z triples. After a round
        /// trip, a zero on any axis cannot be told apart from an unset axis.
        /// </summary>
        private float _orig_posi_x;
        [ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = @"orig_posi_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float orig_posi_x
        {
            get { return _orig_posi_x; }
            set { _orig_posi_x = value; }
        }
        private float _orig_posi_y;
        [ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = @"orig_posi_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float orig_posi_y
        {
            get { return _orig_posi_y; }
            set { _orig_posi_y = value; }
        }
        private float _orig_posi_z;
        [ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = @"orig_posi_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float orig_posi_z
        {
            get { return _orig_posi_z; }
            set { _orig_posi_z = value; }
        }
        private float _target_x;
        [ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = @"target_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float target_x
        {
            get { return _target_x; }
            set { _target_x = value; }
        }
        private float _target_y;
        [ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = @"target_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float target_y
        {
            get { return _target_y; }
            set { _target_y = value; }
        }
        private float _target_z;
        [ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name = @"target_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float target_z
        {
            get { return _target_z; }
            set { _target_z = value; }
        }
        /// <summary>
        /// Stored as a varint like the other int members. A negative sorting_layer is still
        /// accepted but takes ten bytes on the wire because of TwosComplement.
        /// </summary>
        private int _sorting_layer;
        [ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name = @"sorting_layer", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int sorting_layer
        {
            get { return _sorting_layer; }
            set { _sorting_layer = value; }
        }
        /// <summary>
        /// pos_delay and pos_dura (fields 20 and 21) are floats with default 0, so a row whose
        /// pos_delay is 0 writes nothing for field 20.
        /// </summary>
        private float _pos_delay;
        [ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name = @"pos_delay", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float pos_delay
        {
            get { return _pos_delay; }
            set { _pos_delay = value; }
        }
        private float _pos_dura;
        [ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name = @"pos_dura", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float pos_dura
        {
            get { return _pos_dura; }
            set { _pos_dura = value; }
        }
        /// <summary>
        /// pos_type and re_pos_type end the group that starts at orig_posi_x. The scale fields (24
        /// to 33) and the rat fields (34 to 43) repeat the same layout: an orig triple, a target
        /// triple, two floats and two ints.
        /// </summary>
        private int _pos_type;
        [ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name = @"pos_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int pos_type
        {
            get { return _pos_type; }
            set { _pos_type = value; }
        }
        private int _re_pos_type;
        [ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name = @"re_pos_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int re_pos_type
        {
            get { return _re_pos_type; }
            set { _re_pos_type = value; }
        }
        /// <summary>
        /// Start of the scale group, numbered 24 to 33. The encoding rules match the group above,
        /// so a scale value of 0 on any axis is not written and reads back as 0.
        /// </summary>
        private float _orig_scale_x;
        [ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name = @"orig_scale_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float orig_scale_x
        {
            get { return _orig_scale_x; }
            set { _orig_scale_x = value; }
        }
        private float _orig_scale_y;
        [ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name = @"orig_scale_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float orig_scale_y
        {
            get { return _orig_scale_y; }
            set { _orig_scale_y = value; }
        }
        private float _orig_scale_z;
        [ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name = @"orig_scale_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float orig_scale_z
        {
            get { return _orig_scale_z; }
            set { _orig_scale_z = value; }
        }
        private float _target_scale_x;
        [ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name = @"target_scale_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float target_scale_x
        {
            get { return _target_scale_x; }
            set { _target_scale_x = value; }
        }
        private float _target_scale_y;
        [ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name = @"target_scale_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float target_scale_y
        {
            get { return _target_scale_y; }
            set { _target_scale_y = value; }
        }
        private float _target_scale_z;
        [ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name = @"target_scale_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float target_scale_z
        {
            get { return _target_scale_z; }
            set { _target_scale_z = value; }
        }
        private float _scale_delay;
        [ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name = @"scale_delay", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float scale_delay
        {
            get { return _scale_delay; }
            set { _scale_delay = value; }
        }
        /// <summary>
        /// scale_drua keeps its name as written. Binary data carries only the number 31, so
        /// renaming the C# property is harmless to stored rows, but the Name argument is what
        /// generated schema text shows.
        /// </summary>
        private float _scale_drua;
        [ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name = @"scale_drua", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float scale_drua
        {
            get { return _scale_drua; }
            set { _scale_drua = value; }
        }
        private int _scale_type;
        [ProtoBuf.ProtoMemberAttribute(32, IsRequired = false, Name = @"scale_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int scale_type
        {
            get { return _scale_type; }
            set { _scale_type = value; }
        }
        private int _re_scale_type;
        [ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name = @"re_scale_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int re_scale_type
        {
            get { return _re_scale_type; }
            set { _re_scale_type = value; }
        }
        /// <summary>
        /// Start of the rat group, fields 34 to 43, encoded exactly like the scale group: fixed
        /// 32-bit floats defaulting to 0 and varint ints defaulting to 0.
        /// </summary>
        private float _orig_rat_x;
        [ProtoBuf.ProtoMemberAttribute(34, IsRequired = false, Name = @"orig_rat_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float orig_rat_x
        {
            get { return _orig_rat_x; }
            set { _orig_rat_x = value; }
        }
        private float _orig_rat_y;
        [ProtoBuf.ProtoMemberAttribute(35, IsRequired = false, Name = @"orig_rat_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float orig_rat_y
        {
            get { return _orig_rat_y; }
            set { _orig_rat_y = value; }
        }
        private float _orig_rat_z;
        [ProtoBuf.ProtoMemberAttribute(36, IsRequired = false, Name = @"orig_rat_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float orig_rat_z
        {
            get { return _orig_rat_z; }
            set { _orig_rat_z = value; }
        }
        private float _target_rat_x;
        [ProtoBuf.ProtoMemberAttribute(37, IsRequired = false, Name = @"target_rat_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float target_rat_x
        {
            get { return _target_rat_x; }
            set { _target_rat_x = value; }
        }
        private float _target_rat_y;
        [ProtoBuf.ProtoMemberAttribute(38, IsRequired = false, Name = @"target_rat_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float target_rat_y
        {
            get { return _target_rat_y; }
            set { _target_rat_y = value; }
        }
        private float _target_rat_z;
        [ProtoBuf.ProtoMemberAttribute(39, IsRequired = false, Name = @"target_rat_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float target_rat_z
        {
            get { return _target_rat_z; }
            set { _target_rat_z = value; }
        }
        private float _rat_delay;
        [ProtoBuf.ProtoMemberAttribute(40, IsRequired = false, Name = @"rat_delay", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float rat_delay
        {
            get { return _rat_delay; }
            set { _rat_delay = value; }
        }
        private float _rat_drua;
        [ProtoBuf.ProtoMemberAttribute(41, IsRequired = false, Name = @"rat_drua", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float rat_drua
        {
            get { return _rat_drua; }
            set { _rat_drua = value; }
        }
        private int _rat_type;
        [ProtoBuf.ProtoMemberAttribute(42, IsRequired = false, Name = @"rat_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }
        /// <summary>
        /// re_rat_type is field 43, the highest number used here. A new member needs an unused
        /// number so existing rows still decode; protobuf-net moves unknown numbers into the
        /// extension object instead of failing.
        /// </summary>
        private int _re_rat_type;
        [ProtoBuf.ProtoMemberAttribute(43, IsRequired = false, Name = @"re_rat_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        public int re_rat_type
        {
            get { return _re_rat_type; }
            set { _re_rat_type = value; }
        }
        /// <summary>
        /// Holds fields this class does not declare. protobuf-net creates it lazily, and it stays
        /// null until an unknown field is read or an extension is requested with creation allowed.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so this method can only be reached through
        /// IExtensible. Extensible.GetExtensionObject creates the store on demand when
        /// createIfMissing is true; otherwise it returns the current value, which may be null.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper message that carries many rows in one serialized blob, because a protobuf stream has
    /// no top-level list type of its own.
    /// </summary>
    [ProtoBuf.ProtoContractAttribute(Name = @"haretortoise_chapter10_info_ARRAY")]
    [global::System.Serializable]
    public class haretortoise_chapter10_info_ARRAY : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The constructor does nothing; the list comes from the field initializer, so items is
        /// never null on a new or deserialized instance.
        /// </summary>
        public haretortoise_chapter10_info_ARRAY() {}

        /// <summary>
        /// The field is readonly and the property has no setter, so protobuf-net adds decoded rows
        /// to this existing list rather than replacing it. Merging data into an instance that
        /// already holds rows appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TableProto.haretortoise_chapter10_info> _items = new global::System.Collections.Generic.List<TableProto.haretortoise_chapter10_info>();
        /// <summary>
        /// Repeated field 1 of message type: each row is written as its own length-prefixed entry
        /// in list order. Order is preserved on read, and nothing here enforces unique ID values,
        /// so duplicate rows stay as separate entries.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, Name = @"items", DataFormat = ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TableProto.haretortoise_chapter10_info> items
        {
            get { return _items; }
        }
        /// <summary>
        /// Same unknown-field store as in the row class, kept separately for each wrapper instance
        /// and created only when protobuf-net asks for it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
