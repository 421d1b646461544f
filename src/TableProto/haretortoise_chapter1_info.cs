/*
 * Holds one row of a table as a protobuf-net message: an int ID, two strings, and int and float
 * members tagged 1 to 43, each a plain field behind a get/set property with no checks or logic.
 * The serializer uses the ProtoMember tag and data format on each property to map it to the wire,
 * so the tag numbers, not the property names, tie stored data to members. A member equal to its
 * DefaultValue is left out when writing and keeps its field initializer when read back. Unknown
 * fields are kept in an extension object, so they survive a read followed by a write.
 */
using ProtoBuf;

namespace TableProto {
    /// <summary>
    /// The ProtoContract Name sets the message name used for schema purposes; only the member tags
    /// appear in the binary data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"haretortoise_chapter1_info")]
    public class haretortoise_chapter1_info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// When data is read, only the fields present in the stream are assigned, so every member
        /// missing from the data keeps the initializer value given below.
        /// </summary>
        public haretortoise_chapter1_info() {}

        /// <summary>
        /// No initializer, so a new instance has ID 0.
        /// </summary>
        private int _ID;
        /// <summary>
        /// IsRequired makes ID written every time, even when it is 0. TwosComplement stores it as a
        /// plain varint: ID 5 takes one byte after the key, but any negative ID is sign-extended
        /// and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// The initializer matches DefaultValue(""), so an empty path is not written and reads back
        /// as empty. The setter accepts any value, null included.
        /// </summary>
        private string _path = string.Empty;
        /// <summary>
        /// Renaming the C# property does not change the wire format as long as tag 2 stays; the
        /// Name string only keeps the field name used in the schema.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path= value; }
        }

        /// <summary>
        /// Same rules as path, under tag 3: an empty name is omitted on write and restored as empty
        /// on read.
        /// </summary>
        private string _name= string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Every int member from here on defaults to 0 and is omitted when 0. isPreLoad = 1 writes
        /// two bytes, one key byte plus a one-byte varint, and isPreLoad = 0 writes nothing.
        /// </summary>
        private int _isPreLoad = 0;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }

        /// <summary>
        /// Tag 5, same encoding and default rules as isPreLoad.
        /// </summary>
        private int _is_show = 0;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int is_show
        {
            get { return _is_show; }
            set { _is_show = value; }
        }

        private int _event_type = 0;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }

        /// <summary>
        /// Float members use FixedSize, so each non-zero value is stored in four bytes after its
        /// key, whatever its size; 0 matches default(float) and is not written.
        /// </summary>
        private float _box_size_x = default(float);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"box_size_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_x
        {
            get { return _box_size_x; }
            set { _box_size_x = value; }
        }

        private float _box_size_y = default(float);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"box_size_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_y
        {
            get { return _box_size_y; }
            set { _box_size_y = value; }
        }

        private float _box_size_z = default(float);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"box_size_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_z
        {
            get { return _box_size_z; }
            set { _box_size_z = value; }
        }

        /// <summary>
        /// The box_pos members, tags 10 to 12, follow the same float rules as the box_size members.
        /// </summary>
        private float _box_pos_x = default(float);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"box_pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_x
        {
            get { return _box_pos_x; }
            set { _box_pos_x = value; }
        }

        private float _box_pos_y = default(float);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"box_pos_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_y
        {
            get { return _box_pos_y; }
            set { _box_pos_y = value; }
        }

        private float _box_pos_z = default(float);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"box_pos_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_z
        {
            get { return _box_pos_z; }
            set { _box_pos_z = value; }
        }

        /// <summary>
        /// Tags 13 to 15 are the last ones whose key fits in one byte: for a float key on tag 15
        /// the value is (15 &lt;&lt; 3) | 5 = 125.
        /// </summary>
        private float _orig_posi_x = default(float);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"orig_posi_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_x
        {
            get { return _orig_posi_x; }
            set { _orig_posi_x = value; }
        }

        private float _orig_posi_y = default(float);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"orig_posi_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_y
        {
            get { return _orig_posi_y; }
            set { _orig_posi_y = value; }
        }

        private float _orig_posi_z = default(float);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"orig_posi_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_z
        {
            get { return _orig_posi_z; }
            set { _orig_posi_z = value; }
        }

        /// <summary>
        /// From tag 16 on, each key needs two bytes, because (16 &lt;&lt; 3) | 5 = 133 is over 127.
        /// So target_x = 1.5 costs six bytes on the wire, while the same value in box_size_x costs
        /// five.
        /// </summary>
        private float _target_x = default(float);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"target_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_x
        {
            get { return _target_x; }
            set { _target_x = value; }
        }

        private float _target_y = default(float);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"target_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_y
        {
            get { return _target_y; }
            set { _target_y = value; }
        }

        private float _target_z = default(float);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"target_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_z
        {
            get { return _target_z; }
            set { _target_z = value; }
        }

        /// <summary>
        /// An int member placed among the floats, tag 19; it defaults to 0 and a negative value
        /// costs ten bytes, like the other TwosComplement members.
        /// </summary>
        private int _sorting_layer = 0;
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"sorting_layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int sorting_layer
        {
            get { return _sorting_layer; }
            set { _sorting_layer = value; }
        }

        /// <summary>
        /// pos_delay and pos_dura are floats, tags 20 and 21; a value of 0 is not stored.
        /// </summary>
        private float _pos_delay = default(float);
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"pos_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_delay
        {
            get { return _pos_delay; }
            set { _pos_delay = value; }
        }

        private float _pos_dura = default(float);
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"pos_dura", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_dura
        {
            get { return _pos_dura; }
            set { _pos_dura = value; }
        }

        /// <summary>
        /// pos_type and re_pos_type, tags 22 and 23, are plain ints and are not checked against any
        /// range here.
        /// </summary>
        private int _pos_type = 0;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int pos_type
        {
            get { return _pos_type; }
            set { _pos_type = value; }
        }

        private int _re_pos_type = 0;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"re_pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int re_pos_type
        {
            get { return _re_pos_type; }
            set { _re_pos_type = value; }
        }

        /// <summary>
        /// The orig_scale and target_scale members, tags 24 to 29, repeat the three-float pattern
        /// of orig_posi and target.
        /// </summary>
        private float _orig_scale_x = default(float);
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"orig_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_x
        {
            get { return _orig_scale_x; }
            set { _orig_scale_x = value; }
        }

        private float _orig_scale_y = default(float);
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"orig_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_y
        {
            get { return _orig_scale_y; }
            set { _orig_scale_y = value; }
        }

        private float _orig_scale_z = default(float);
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"orig_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_z
        {
            get { return _orig_scale_z; }
            set { _orig_scale_z = value; }
        }

        private float _target_scale_x = default(float);
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"target_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_x
        {
            get { return _target_scale_x; }
            set { _target_scale_x = value; }
        }

        private float _target_scale_y = default(float);
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"target_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_y
        {
            get { return _target_scale_y; }
            set { _target_scale_y = value; }
        }

        private float _target_scale_z = default(float);
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"target_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_z
        {
            get { return _target_scale_z; }
            set { _target_scale_z = value; }
        }

        private float _scale_delay = default(float);
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"scale_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_delay
        {
            get { return _scale_delay; }
            set { _scale_delay = value; }
        }

        /// <summary>
        /// The property name is used as it stands in both the C# member and the schema Name; a
        /// rename touches only readers of the code, as long as tag 31 does not change.
        /// </summary>
        private float _scale_drua = default(float);
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"scale_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_drua
        {
            get { return _scale_drua; }
            set { _scale_drua = value; }
        }

        /// <summary>
        /// scale_type and re_scale_type, tags 32 and 33, follow the same int rules as pos_type.
        /// </summary>
        private int _scale_type = 0;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int scale_type
        {
            get { return _scale_type; }
            set { _scale_type = value; }
        }

        private int _re_scale_type = 0;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"re_scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int re_scale_type
        {
            get { return _re_scale_type; }
            set { _re_scale_type = value; }
        }

        /// <summary>
        /// The orig_rat and target_rat members, tags 34 to 39, are the third block of three floats
        /// laid out like the scale block.
        /// </summary>
        private float _orig_rat_x = default(float);
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"orig_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_x
        {
            get { return _orig_rat_x; }
            set { _orig_rat_x = value; }
        }

        private float _orig_rat_y = default(float);
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"orig_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_y
        {
            get { return _orig_rat_y; }
            set { _orig_rat_y = value; }
        }

        private float _orig_rat_z = default(float);
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"orig_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_z
        {
            get { return _orig_rat_z; }
            set { _orig_rat_z = value; }
        }

        private float _target_rat_x = default(float);
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"target_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_x
        {
            get { return _target_rat_x; }
            set { _target_rat_x = value; }
        }

        private float _target_rat_y = default(float);
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name = @"target_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_y
        {
            get { return _target_rat_y; }
            set { _target_rat_y = value; }
        }

        private float _target_rat_z = default(float);
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"target_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_z
        {
            get { return _target_rat_z; }
            set { _target_rat_z = value; }
        }

        private float _rat_delay = default(float);
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"rat_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_delay
        {
            get { return _rat_delay; }
            set { _rat_delay = value; }
        }

        /// <summary>
        /// rat_drua, tag 41, is spelled as it stands, like scale_drua.
        /// </summary>
        private float _rat_drua = default(float);
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"rat_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_drua
        {
            get { return _rat_drua; }
            set { _rat_drua = value; }
        }

        private int _rat_type = 0;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }

        /// <summary>
        /// Tag 43 is the highest in use; tags must be unique within the contract, so a new member
        /// needs a number not yet taken here.
        /// </summary>
        private int _re_rat_type = 0;
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int re_rat_type
        {
            get { return _re_rat_type; }
            set { _re_rat_type = value; }
        }

        /// <summary>
        /// Holds fields read from data whose tags match no member above, so they are written back
        /// unchanged; it stays null until something needs it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reached only through IExtensible. With createIfMissing
        /// false it returns the current value, which may be null; with true it creates the store on
        /// first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
