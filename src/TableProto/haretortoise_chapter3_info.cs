/*
 * Describes one row of a protobuf-net table, with its wire layout. Each public property wraps a
 * private backing field and has a fixed tag from 1 to 43. A serializer reads and writes rows
 * purely by those tags, and no other logic runs in this class. Tags 1–6 hold the ID, two strings
 * and three int codes, and tags 7–12 hold two float triples named box size and box position. The
 * rest form three blocks, for pos, scale and rat, each with original and target triples, a delay,
 * a duration-named float and two int type codes. Accessors store whatever they are given, and
 * unknown tags met while reading are kept in the extension slot.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace TableProto
{

    /// <summary>
    /// The contract Name only sets the message name in schema text. Tag numbers alone identify
    /// members on the wire, so renaming a property is harmless, but renumbering breaks every stored
    /// payload.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"haretortoise_chapter3_info")]
    public class haretortoise_chapter3_info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This has no initializer, so a freshly constructed row has ID 0 until a payload or caller
        /// sets it.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Because the member is required, it is written even when it is 0 and is not skipped like
        /// the defaulted members below. TwosComplement makes it a varint: ID 5 costs key byte 8
        /// ((1&lt;&lt;3)|0) plus one value byte, while any negative ID costs ten value bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// The empty-string initializer and the DefaultValue("") must stay in step. The serializer
        /// skips writing an empty path, and the initializer makes a row without tag 2 read back as
        /// "" rather than null, so an empty path round-trips unchanged.
        /// </summary>
        private string _path = string.Empty;
        /// <summary>
        /// The Default format for a string is length-prefixed UTF-8 under wire type 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            // The setter does not reject null, so a caller can replace the empty-string
            // initializer with null.
            set { _path = value; }
        }
        /// <summary>
        /// The same empty-string rule as path applies here: the initializer and DefaultValue("")
        /// together make an absent tag 3 read as "".
        /// </summary>
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// With DefaultValue 0 the serializer omits a zero value. A reader therefore gets 0 both
        /// when the value was set to 0 and when tag 4 never appeared, and it cannot tell these
        /// apart.
        /// </summary>
        private int _isPreLoad;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }
        /// <summary>
        /// This follows the same omit-when-zero rule as isPreLoad, and any int is accepted without
        /// a range check.
        /// </summary>
        private int _is_show;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_show
        {
            get { return _is_show; }
            set { _is_show = value; }
        }
        /// <summary>
        /// This is stored as a raw int code with no validation here. A value of 0 is never written
        /// and reads back as 0.
        /// </summary>
        private int _event_type;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }
        /// <summary>
        /// FixedSize stores each float as exactly 4 little-endian bytes under wire type 5, whatever
        /// its magnitude. A value of 0 is omitted because of DefaultValue, so an all-zero triple
        /// adds nothing to the payload.
        /// </summary>
        private float _box_size_x;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"box_size_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_x
        {
            get { return _box_size_x; }
            set { _box_size_x = value; }
        }
        private float _box_size_y;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"box_size_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_y
        {
            get { return _box_size_y; }
            set { _box_size_y = value; }
        }
        private float _box_size_z;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"box_size_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_z
        {
            get { return _box_size_z; }
            set { _box_size_z = value; }
        }
        /// <summary>
        /// These three box position floats follow the same fixed-size, zero-omitted rule as the box
        /// size triple above.
        /// </summary>
        private float _box_pos_x;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"box_pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_x
        {
            get { return _box_pos_x; }
            set { _box_pos_x = value; }
        }
        private float _box_pos_y;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"box_pos_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_y
        {
            get { return _box_pos_y; }
            set { _box_pos_y = value; }
        }
        private float _box_pos_z;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"box_pos_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_z
        {
            get { return _box_pos_z; }
            set { _box_pos_z = value; }
        }
        /// <summary>
        /// This starts the pos block, which holds tags 13–23. Its original triple is at 13–15, its
        /// target triple at 16–18, then sorting_layer, delay, duration and two type codes.
        /// </summary>
        private float _orig_posi_x;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"orig_posi_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_x
        {
            get { return _orig_posi_x; }
            set { _orig_posi_x = value; }
        }
        private float _orig_posi_y;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"orig_posi_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_y
        {
            get { return _orig_posi_y; }
            set { _orig_posi_y = value; }
        }
        private float _orig_posi_z;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"orig_posi_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_z
        {
            get { return _orig_posi_z; }
            set { _orig_posi_z = value; }
        }
        /// <summary>
        /// This is the first member whose key needs two bytes. Tag 16 gives key (16&lt;&lt;3)|5 =
        /// 133, which is above 127, while tag 15 gives 125 and fits in one byte. Each nonzero float
        /// from here on costs 6 bytes instead of 5.
        /// </summary>
        private float _target_x;
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"target_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_x
        {
            get { return _target_x; }
            set { _target_x = value; }
        }
        private float _target_y;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"target_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_y
        {
            get { return _target_y; }
            set { _target_y = value; }
        }
        private float _target_z;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"target_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_z
        {
            get { return _target_z; }
            set { _target_z = value; }
        }
        /// <summary>
        /// This int sits between the target triple and pos_delay, so the pos block is one member
        /// longer than the scale and rat blocks. Negative values are legal but cost ten varint
        /// bytes.
        /// </summary>
        private int _sorting_layer;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"sorting_layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sorting_layer
        {
            get { return _sorting_layer; }
            set { _sorting_layer = value; }
        }
        /// <summary>
        /// Delay and duration are plain floats with no check here. Negative, NaN or zero values
        /// pass straight through, and zero is not written.
        /// </summary>
        private float _pos_delay;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"pos_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_delay
        {
            get { return _pos_delay; }
            set { _pos_delay = value; }
        }
        private float _pos_dura;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"pos_dura", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_dura
        {
            get { return _pos_dura; }
            set { _pos_dura = value; }
        }
        /// <summary>
        /// These two int type codes are stored raw. Any meaning they carry, and any range they must
        /// keep, is applied by the code that reads them.
        /// </summary>
        private int _pos_type;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos_type
        {
            get { return _pos_type; }
            set { _pos_type = value; }
        }
        /// <summary>
        /// This closes the pos block at tag 23. The scale block starts at tag 24.
        /// </summary>
        private int _re_pos_type;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"re_pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_pos_type
        {
            get { return _re_pos_type; }
            set { _re_pos_type = value; }
        }
        /// <summary>
        /// This starts the scale block at tags 24–33. Its original triple is at 24–26, its target
        /// triple at 27–29, then delay, duration and two type codes, with no sorting_layer
        /// counterpart.
        /// </summary>
        private float _orig_scale_x;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"orig_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_x
        {
            get { return _orig_scale_x; }
            set { _orig_scale_x = value; }
        }
        private float _orig_scale_y;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"orig_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_y
        {
            get { return _orig_scale_y; }
            set { _orig_scale_y = value; }
        }
        private float _orig_scale_z;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"orig_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_z
        {
            get { return _orig_scale_z; }
            set { _orig_scale_z = value; }
        }
        private float _target_scale_x;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"target_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_x
        {
            get { return _target_scale_x; }
            set { _target_scale_x = value; }
        }
        private float _target_scale_y;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"target_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_y
        {
            get { return _target_scale_y; }
            set { _target_scale_y = value; }
        }
        private float _target_scale_z;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"target_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_z
        {
            get { return _target_scale_z; }
            set { _target_scale_z = value; }
        }
        private float _scale_delay;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"scale_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_delay
        {
            get { return _scale_delay; }
            set { _scale_delay = value; }
        }
        /// <summary>
        /// The spelling "drua" differs from pos_dura, but only the Name text carries it. The wire
        /// uses tag 31, so renaming the property would not affect stored data.
        /// </summary>
        private float _scale_drua;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"scale_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_drua
        {
            get { return _scale_drua; }
            set { _scale_drua = value; }
        }
        /// <summary>
        /// The scale type codes mirror pos_type and re_pos_type, and they are equally unvalidated.
        /// </summary>
        private int _scale_type;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int scale_type
        {
            get { return _scale_type; }
            set { _scale_type = value; }
        }
        private int _re_scale_type;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"re_scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_scale_type
        {
            get { return _re_scale_type; }
            set { _re_scale_type = value; }
        }
        /// <summary>
        /// This starts the rat block at tags 34–43, laid out like the scale block. Each rat tag is
        /// its scale counterpart plus 10, so orig_rat_x at 34 matches orig_scale_x at 24.
        /// </summary>
        private float _orig_rat_x;
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"orig_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_x
        {
            get { return _orig_rat_x; }
            set { _orig_rat_x = value; }
        }
        private float _orig_rat_y;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"orig_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_y
        {
            get { return _orig_rat_y; }
            set { _orig_rat_y = value; }
        }
        private float _orig_rat_z;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"orig_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_z
        {
            get { return _orig_rat_z; }
            set { _orig_rat_z = value; }
        }
        private float _target_rat_x;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"target_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_x
        {
            get { return _target_rat_x; }
            set { _target_rat_x = value; }
        }
        private float _target_rat_y;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"target_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_y
        {
            get { return _target_rat_y; }
            set { _target_rat_y = value; }
        }
        private float _target_rat_z;
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"target_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_z
        {
            get { return _target_rat_z; }
            set { _target_rat_z = value; }
        }
        private float _rat_delay;
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"rat_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_delay
        {
            get { return _rat_delay; }
            set { _rat_delay = value; }
        }
        /// <summary>
        /// This follows the same spelling and tag-only rule as scale_drua, here at tag 41.
        /// </summary>
        private float _rat_drua;
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"rat_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_drua
        {
            get { return _rat_drua; }
            set { _rat_drua = value; }
        }
        private int _rat_type;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }
        /// <summary>
        /// Tag 43 is the highest in use. A new member needs a tag not listed above, or old payloads
        /// would decode into the wrong property.
        /// </summary>
        private int _re_rat_type;
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_rat_type
        {
            get { return _re_rat_type; }
            set { _re_rat_type = value; }
        }
        /// <summary>
        /// This stays null until protobuf-net needs to keep tags this class does not declare. Those
        /// bytes are then held here and written back out on the next serialization.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is implemented explicitly to keep it off the public surface. With createIfMissing
        /// false it returns the current slot, which may be null, and with true it allocates the
        /// slot on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
