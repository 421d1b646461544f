/*
 * Defines a protobuf-net message type for one record of 43 numbered fields: an integer ID, two
 * strings, integer flags and type codes, and float triples for box size, box position, orig_posi
 * and target positions, scale and rat values, with each of the position, scale and rat groups
 * followed by delay, duration and type members. Callers fill or read the public properties, and
 * protobuf-net reads the ProtoMember attributes to map each property to its wire field number and
 * encoding. Only ID is marked required. Every other member carries a DefaultValue, so a value
 * equal to it is left off the wire and comes back as that default on read. Fields in incoming data
 * whose numbers are not declared here are held in the extension object, so they survive a
 * read-then-write round trip.
 */
namespace TableProto
{
    /// <summary>
    /// The ProtoContract name, not the C# class name, is what protobuf-net uses for this message
    /// when it generates a .proto schema.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"red_chapter1_info")]
    public class red_chapter1_info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this parameterless constructor to create an instance before filling
        /// it from the stream, so the field initializers below run first and a string absent from
        /// the data stays empty rather than null.
        /// </summary>
        public red_chapter1_info() { }
        
        /// <summary>
        /// Backing fields are plain storage and the properties do no validation, so any int or
        /// float, including negatives, is written exactly as stored.
        /// </summary>
        private int _ID;
        /// <summary>
        /// IsRequired makes protobuf-net write ID even when it is 0, unlike the optional members,
        /// which are skipped at their defaults; as a varint, ID 200 encodes as key byte 0x08 ((1
        /// &lt;&lt; 3) | 0) followed by 0xC8 0x01, three bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get => _ID;
            set => _ID = value;
        }
        /// <summary>
        /// Initialized to the empty string to match the DefaultValue below, so an unset path is
        /// omitted when written and reads back as empty.
        /// </summary>
        private string _path = "";
        /// <summary>
        /// Field numbers, not property names, identify members on the wire: renaming a property
        /// keeps old data readable, while changing or reusing a number makes stored bytes decode
        /// into the wrong member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get => _path;
            set => _path = value;
        }
        private string _name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get => _name;
            set => _name = value;
        }
        /// <summary>
        /// With DefaultValue 0, a 0 is never written and a missing field reads back as 0, so a
        /// stored 0 and an absent field cannot be told apart.
        /// </summary>
        private int _isPreLoad;
        /// <summary>
        /// TwosComplement writes a plain varint, so small non-negative values take one or two
        /// bytes, but any negative value, such as -1, takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isPreLoad
        {
            get => _isPreLoad;
            set => _isPreLoad = value;
        }
        private int _is_show;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_show
        {
            get => _is_show;
            set => _is_show = value;
        }
        private int _event_type;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_type
        {
            get => _event_type;
            set => _event_type = value;
        }
        /// <summary>
        /// The float members begin here; FixedSize writes each one as 4 bytes with wire type 5, and
        /// for field 7 the key is (7 &lt;&lt; 3) | 5 = 61, so a nonzero box_size_x costs five
        /// bytes.
        /// </summary>
        private float _box_size_x;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"box_size_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_x
        {
            get => _box_size_x;
            set => _box_size_x = value;
        }
        private float _box_size_y;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"box_size_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_y
        {
            get => _box_size_y;
            set => _box_size_y = value;
        }
        private float _box_size_z;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"box_size_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_z
        {
            get => _box_size_z;
            set => _box_size_z = value;
        }
        private float _box_pos_x;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"box_pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_x
        {
            get => _box_pos_x;
            set => _box_pos_x = value;
        }
        private float _box_pos_y;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"box_pos_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_y
        {
            get => _box_pos_y;
            set => _box_pos_y = value;
        }
        private float _box_pos_z;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"box_pos_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_z
        {
            get => _box_pos_z;
            set => _box_pos_z = value;
        }
        /// <summary>
        /// Each axis of these triples is an independent optional field, so a triple such as (0,
        /// 2.5, 0) writes only its y member and reads back with x and z at 0.
        /// </summary>
        private float _orig_posi_x;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"orig_posi_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_x
        {
            get => _orig_posi_x;
            set => _orig_posi_x = value;
        }
        private float _orig_posi_y;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"orig_posi_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_y
        {
            get => _orig_posi_y;
            set => _orig_posi_y = value;
        }
        private float _orig_posi_z;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"orig_posi_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_z
        {
            get => _orig_posi_z;
            set => _orig_posi_z = value;
        }
        private float _target_x;
        /// <summary>
        /// From field 16 on, the float key (16 &lt;&lt; 3) | 5 = 133 exceeds 127 and needs two
        /// varint bytes, so each of these floats costs six bytes when written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"target_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_x
        {
            get => _target_x;
            set => _target_x = value;
        }
        private float _target_y;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"target_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_y
        {
            get => _target_y;
            set => _target_y = value;
        }
        private float _target_z;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"target_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_z
        {
            get => _target_z;
            set => _target_z = value;
        }
        private int _sorting_layer;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"sorting_layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sorting_layer
        {
            get => _sorting_layer;
            set => _sorting_layer = value;
        }
        /// <summary>
        /// pos_delay, pos_dura, pos_type and re_pos_type form a group of two floats followed by two
        /// ints, and the scale and rat groups repeat the same layout at fields 30–33 and 40–43.
        /// </summary>
        private float _pos_delay;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"pos_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_delay
        {
            get => _pos_delay;
            set => _pos_delay = value;
        }
        private float _pos_dura;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"pos_dura", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_dura
        {
            get => _pos_dura;
            set => _pos_dura = value;
        }
        /// <summary>
        /// Like the other type members, this is an unchecked int, so any code that reads it gets
        /// whatever value the data held, with 0 for an absent field.
        /// </summary>
        private int _pos_type;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos_type
        {
            get => _pos_type;
            set => _pos_type = value;
        }
        private int _re_pos_type;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"re_pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_pos_type
        {
            get => _re_pos_type;
            set => _re_pos_type = value;
        }
        private float _orig_scale_x;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"orig_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_x
        {
            get => _orig_scale_x;
            set => _orig_scale_x = value;
        }
        private float _orig_scale_y;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"orig_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_y
        {
            get => _orig_scale_y;
            set => _orig_scale_y = value;
        }
        private float _orig_scale_z;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"orig_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_z
        {
            get => _orig_scale_z;
            set => _orig_scale_z = value;
        }
        private float _target_scale_x;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"target_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_x
        {
            get => _target_scale_x;
            set => _target_scale_x = value;
        }
        private float _target_scale_y;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"target_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_y
        {
            get => _target_scale_y;
            set => _target_scale_y = value;
        }
        private float _target_scale_z;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"target_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_z
        {
            get => _target_scale_z;
            set => _target_scale_z = value;
        }
        private float _scale_delay;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"scale_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_delay
        {
            get => _scale_delay;
            set => _scale_delay = value;
        }
        /// <summary>
        /// Only field number 31 is written to binary data, so renaming this property is harmless to
        /// stored bytes, but the Name string is what a generated .proto would use for this member.
        /// </summary>
        private float _scale_drua;
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"scale_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_drua
        {
            get => _scale_drua;
            set => _scale_drua = value;
        }
        private int _scale_type;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int scale_type
        {
            get => _scale_type;
            set => _scale_type = value;
        }
        private int _re_scale_type;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"re_scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_scale_type
        {
            get => _re_scale_type;
            set => _re_scale_type = value;
        }
        /// <summary>
        /// The rat triples repeat the orig and target layout of the position and scale triples,
        /// here at fields 34–39, with each axis again an independent optional float.
        /// </summary>
        private float _orig_rat_x;
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"orig_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_x
        {
            get => _orig_rat_x;
            set => _orig_rat_x = value;
        }
        private float _orig_rat_y;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"orig_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_y
        {
            get => _orig_rat_y;
            set => _orig_rat_y = value;
        }
        private float _orig_rat_z;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"orig_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_z
        {
            get => _orig_rat_z;
            set => _orig_rat_z = value;
        }
        private float _target_rat_x;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"target_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_x
        {
            get => _target_rat_x;
            set => _target_rat_x = value;
        }
        private float _target_rat_y;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"target_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_y
        {
            get => _target_rat_y;
            set => _target_rat_y = value;
        }
        private float _target_rat_z;
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"target_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_z
        {
            get => _target_rat_z;
            set => _target_rat_z = value;
        }
        private float _rat_delay;
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"rat_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_delay
        {
            get => _rat_delay;
            set => _rat_delay = value;
        }
        private float _rat_drua;
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"rat_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_drua
        {
            get => _rat_drua;
            set => _rat_drua = value;
        }
        private int _rat_type;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rat_type
        {
            get => _rat_type;
            set => _rat_type = value;
        }
        private int _re_rat_type;
        /// <summary>
        /// Field 43 is the highest number in use, and its varint key (43 &lt;&lt; 3) | 0 = 344
        /// takes two bytes; any new member needs a number not already taken here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_rat_type
        {
            get => _re_rat_type;
            set => _re_rat_type = value;
        }

        /// <summary>
        /// Holds the fields read from the stream whose numbers this class does not declare; it
        /// stays null until protobuf-net asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation: Extensible.GetExtensionObject creates the store on
        /// demand when createIfMissing is true and otherwise returns whatever is held, which may be
        /// null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
