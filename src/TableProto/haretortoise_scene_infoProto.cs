#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace TableProto
{

    /// <summary>
    /// Name fixes the message name in the schema independently of the C# class name. Serializable
    /// also lets standard .NET formatters copy the instance field by field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"haretortoise_scene_info")]
    public class haretortoise_scene_info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// ID is field 1 and the only required member, so it is written even when it is 0. As a
        /// varint, ID = 300 goes out as tag byte 8, that is (1 &lt;&lt; 3) | 0, followed by the
        /// bytes 0xAC 0x02.
        /// </summary>
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Strings start as string.Empty to match DefaultValue(""), so an empty path is skipped on
        /// write and reads back as empty rather than null. Its tag as a length-prefixed field 2 is
        /// byte 18, that is (2 &lt;&lt; 3) | 2.
        /// </summary>
        private string _path = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// name follows the same empty-string rule as path, at field 3.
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
        /// isPreLoad, is_show and event_type are varint ints at fields 4 to 6, and a 0 is omitted
        /// on write. TwosComplement does not zigzag-encode, so a negative value such as -1 costs
        /// ten bytes instead of one.
        /// </summary>
        private int _isPreLoad;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }

        private int _is_show;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_show
        {
            get { return _is_show; }
            set { _is_show = value; }
        }

        private int _event_type;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }

        /// <summary>
        /// FixedSize makes each nonzero float cost a one-byte tag plus four bytes, whatever its
        /// magnitude. box_size_x at field 7 has tag (7 &lt;&lt; 3) | 5 = 61; box_size_y and
        /// box_size_z take fields 8 and 9.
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
        /// box_pos_x, box_pos_y and box_pos_z take fields 10 to 12 with the same fixed four-byte
        /// encoding; a value of exactly 0 is not written.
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
        /// orig_posi_x, orig_posi_y and orig_posi_z occupy fields 13 to 15, the last numbers whose
        /// float tag fits in one byte: (15 &lt;&lt; 3) | 5 = 125.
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
        /// From field 16 onward the tag no longer fits in one byte, because (16 &lt;&lt; 3) | 5 =
        /// 133 exceeds 127. target_x and every later member therefore pay a two-byte tag whenever
        /// they are written.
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
        /// sorting_layer is a varint int at field 19. It has the same zero-omission and
        /// negative-cost rules as the other int members.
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
        /// pos_delay and pos_dura are floats at fields 20 and 21. The code places no range on them,
        /// so negative or NaN values round-trip unchanged.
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
        /// pos_type and re_pos_type are plain ints at fields 22 and 23. The class attaches no set
        /// of allowed values to them, so any int round-trips.
        /// </summary>
        private int _pos_type;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos_type
        {
            get { return _pos_type; }
            set { _pos_type = value; }
        }

        private int _re_pos_type;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"re_pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_pos_type
        {
            get { return _re_pos_type; }
            set { _re_pos_type = value; }
        }

        /// <summary>
        /// The default of 0 applies to scale members as well. A row that never sets orig_scale_x
        /// reads back 0, not 1, so any other starting value has to be supplied by whoever builds
        /// the row. Fields 24 to 26 hold x, y and z.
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

        /// <summary>
        /// target_scale_x, target_scale_y and target_scale_z take fields 27 to 29 and default to 0
        /// like the orig_scale members.
        /// </summary>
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

        /// <summary>
        /// scale_delay and scale_drua are floats at fields 30 and 31, mirroring pos_delay and
        /// pos_dura for the scale group.
        /// </summary>
        private float _scale_delay;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"scale_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_delay
        {
            get { return _scale_delay; }
            set { _scale_delay = value; }
        }

        private float _scale_drua;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"scale_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_drua
        {
            get { return _scale_drua; }
            set { _scale_drua = value; }
        }

        /// <summary>
        /// scale_type and re_scale_type are ints at fields 32 and 33, laid out like the pos_type
        /// pair.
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
        /// orig_rat_x, orig_rat_y and orig_rat_z take fields 34 to 36. This repeats the
        /// orig/target/delay/drua/type/re-type layout already used for the position and scale
        /// groups.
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

        /// <summary>
        /// target_rat_x, target_rat_y and target_rat_z take fields 37 to 39.
        /// </summary>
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

        /// <summary>
        /// rat_delay and rat_drua are floats at fields 40 and 41.
        /// </summary>
        private float _rat_delay;
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"rat_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_delay
        {
            get { return _rat_delay; }
            set { _rat_delay = value; }
        }

        private float _rat_drua;
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"rat_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_drua
        {
            get { return _rat_drua; }
            set { _rat_drua = value; }
        }

        /// <summary>
        /// rat_type and re_rat_type are ints at fields 42 and 43. Field 43 is the highest number in
        /// the row, so a new member needs 44 or above to avoid reusing a number.
        /// </summary>
        private int _rat_type;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }

        private int _re_rat_type;
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_rat_type
        {
            get { return _re_rat_type; }
            set { _re_rat_type = value; }
        }
        /// <summary>
        /// Holds any wire fields whose numbers this class does not declare. GetExtensionObject
        /// creates it lazily, only when createIfMissing is true, and protobuf-net writes its
        /// contents back out, so those fields survive a read-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a whole table as repeated field 1 of one message. The _ARRAY suffix is part of the
    /// contract name, so readers must use the same name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"haretortoise_scene_info_ARRAY")]
    public class haretortoise_scene_info_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and exposed through a getter only, so protobuf-net fills it by
        /// adding to the existing instance. It is never null, and merging data into a wrapper that
        /// already holds rows appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<haretortoise_scene_info> _items = new global::System.Collections.Generic.List<haretortoise_scene_info>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<haretortoise_scene_info> items
        {
            // Callers add or remove rows through this reference; there is no setter for swapping
            // in another list.
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
