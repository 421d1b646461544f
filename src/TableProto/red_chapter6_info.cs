/*
 * Defines one row of a protobuf-net data table: forty-three tagged members (an int ID, two
 * strings, and a mix of ints and floats) that the library reads from and writes to the protobuf
 * wire format by tag number. Each member is a plain backing field behind a pass-through property,
 * so there is no validation or derived state, and values are exactly what was read or assigned.
 * Optional members carry DefaultValue attributes so the serializer can skip writing a value equal
 * to its default. Unknown tags met while reading are kept in the extension object so a round trip
 * keeps them. The companion ARRAY type carries a list of these rows under its own field 1.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace TableProto
{
    /// <summary>
    /// The wire data depends on the tag number in each ProtoMember, not on the C# property name.
    /// Renaming a property is harmless, but changing or reusing a tag makes previously written data
    /// decode into the wrong member.
    /// </summary>
    [Serializable, ProtoContract(Name = @"red_chapter6_info")]
    public class red_chapter6_info : IExtensible
    {
        /// <summary>
        /// A public parameterless constructor lets the serializer create an instance before filling
        /// it from the stream. Any member whose tag is absent from the data keeps its field
        /// initializer.
        /// </summary>
        public red_chapter6_info() { }

        private int _ID;
        /// <summary>
        /// ID is the only member marked required, so the serializer writes it even when it is zero.
        /// TwosComplement is the plain varint encoding: an ID of 1 takes one byte, 300 takes two,
        /// and any negative ID takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// The initializer means a row read without tag 2 returns an empty string rather than null.
        /// The setter still accepts null, and protobuf-net writes nothing for a null string.
        /// </summary>
        private string _path = string.Empty;
        [ProtoMember(2, IsRequired = false, Name = @"path", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// Follows the same pattern as path, under tag 3. When the value equals the DefaultValue,
        /// name is omitted on write and restored from the initializer on read.
        /// </summary>
        private string _name = string.Empty;
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Each int from here on is optional with a default of 0, so a zero value is not written at
        /// all. A nonzero value costs one tag byte plus its varint, for example 5 becomes two bytes
        /// in total.
        /// </summary>
        private int _isPreLoad;
        [ProtoMember(4, IsRequired = false, Name = @"isPreLoad", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }

        private int _is_show;
        [ProtoMember(5, IsRequired = false, Name = @"is_show", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int is_show
        {
            get { return _is_show; }
            set { _is_show = value; }
        }

        private int _event_type;
        [ProtoMember(6, IsRequired = false, Name = @"event_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }

        /// <summary>
        /// Every float member uses FixedSize, so a nonzero value always takes four bytes plus its
        /// tag, whatever its magnitude. A value of 0 matches the default and is skipped. A row
        /// whose box members are all zero therefore writes none of them.
        /// </summary>
        private float _box_size_x;
        [ProtoMember(7, IsRequired = false, Name = @"box_size_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float box_size_x
        {
            get { return _box_size_x; }
            set { _box_size_x = value; }
        }

        private float _box_size_y;
        [ProtoMember(8, IsRequired = false, Name = @"box_size_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float box_size_y
        {
            get { return _box_size_y; }
            set { _box_size_y = value; }
        }

        private float _box_size_z;
        [ProtoMember(9, IsRequired = false, Name = @"box_size_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float box_size_z
        {
            get { return _box_size_z; }
            set { _box_size_z = value; }
        }

        /// <summary>
        /// Tags 7 to 18 form four x/y/z triples. Each axis is a separate member, so code building a
        /// vector must read all three, and an axis missing from the data reads as 0, not as a copy
        /// of another axis.
        /// </summary>
        private float _box_pos_x;
        [ProtoMember(10, IsRequired = false, Name = @"box_pos_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float box_pos_x
        {
            get { return _box_pos_x; }
            set { _box_pos_x = value; }
        }

        private float _box_pos_y;
        [ProtoMember(11, IsRequired = false, Name = @"box_pos_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float box_pos_y
        {
            get { return _box_pos_y; }
            set { _box_pos_y = value; }
        }

        private float _box_pos_z;
        [ProtoMember(12, IsRequired = false, Name = @"box_pos_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float box_pos_z
        {
            get { return _box_pos_z; }
            set { _box_pos_z = value; }
        }

        /// <summary>
        /// Tags 13 to 15 start the position group. It continues with target at 16 to 18, then two
        /// floats at 20 and 21 and two ints at 22 and 23.
        /// </summary>
        private float _orig_posi_x;
        [ProtoMember(13, IsRequired = false, Name = @"orig_posi_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float orig_posi_x
        {
            get { return _orig_posi_x; }
            set { _orig_posi_x = value; }
        }

        private float _orig_posi_y;
        [ProtoMember(14, IsRequired = false, Name = @"orig_posi_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float orig_posi_y
        {
            get { return _orig_posi_y; }
            set { _orig_posi_y = value; }
        }

        private float _orig_posi_z;
        [ProtoMember(15, IsRequired = false, Name = @"orig_posi_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float orig_posi_z
        {
            get { return _orig_posi_z; }
            set { _orig_posi_z = value; }
        }

        private float _target_x;
        [ProtoMember(16, IsRequired = false, Name = @"target_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float target_x
        {
            get { return _target_x; }
            set { _target_x = value; }
        }

        private float _target_y;
        [ProtoMember(17, IsRequired = false, Name = @"target_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float target_y
        {
            get { return _target_y; }
            set { _target_y = value; }
        }

        private float _target_z;
        [ProtoMember(18, IsRequired = false, Name = @"target_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float target_z
        {
            get { return _target_z; }
            set { _target_z = value; }
        }

        /// <summary>
        /// Tag 19 sits between the target triple and the position floats and ints. It uses the same
        /// varint encoding and default-zero skipping as the other ints.
        /// </summary>
        private int _sorting_layer;
        [ProtoMember(19, IsRequired = false, Name = @"sorting_layer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int sorting_layer
        {
            get { return _sorting_layer; }
            set { _sorting_layer = value; }
        }

        /// <summary>
        /// The scale group (tags 24 to 33) and the rat group (tags 34 to 43) repeat this tail
        /// shape. Each group has an orig triple, a target triple, two floats and two ints.
        /// </summary>
        private float _pos_delay;
        [ProtoMember(20, IsRequired = false, Name = @"pos_delay", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float pos_delay
        {
            get { return _pos_delay; }
            set { _pos_delay = value; }
        }

        private float _pos_dura;
        [ProtoMember(21, IsRequired = false, Name = @"pos_dura", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float pos_dura
        {
            get { return _pos_dura; }
            set { _pos_dura = value; }
        }

        private int _pos_type;
        [ProtoMember(22, IsRequired = false, Name = @"pos_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pos_type
        {
            get { return _pos_type; }
            set { _pos_type = value; }
        }

        private int _re_pos_type;
        [ProtoMember(23, IsRequired = false, Name = @"re_pos_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int re_pos_type
        {
            get { return _re_pos_type; }
            set { _re_pos_type = value; }
        }

        /// <summary>
        /// Like every float here, the orig scale members default to 0, not 1. A consumer that
        /// applies these values directly gets a zero scale on any axis whose tag is absent from the
        /// data.
        /// </summary>
        private float _orig_scale_x;
        [ProtoMember(24, IsRequired = false, Name = @"orig_scale_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float orig_scale_x
        {
            get { return _orig_scale_x; }
            set { _orig_scale_x = value; }
        }

        private float _orig_scale_y;
        [ProtoMember(25, IsRequired = false, Name = @"orig_scale_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float orig_scale_y
        {
            get { return _orig_scale_y; }
            set { _orig_scale_y = value; }
        }

        private float _orig_scale_z;
        [ProtoMember(26, IsRequired = false, Name = @"orig_scale_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float orig_scale_z
        {
            get { return _orig_scale_z; }
            set { _orig_scale_z = value; }
        }

        private float _target_scale_x;
        [ProtoMember(27, IsRequired = false, Name = @"target_scale_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float target_scale_x
        {
            get { return _target_scale_x; }
            set { _target_scale_x = value; }
        }

        private float _target_scale_y;
        [ProtoMember(28, IsRequired = false, Name = @"target_scale_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float target_scale_y
        {
            get { return _target_scale_y; }
            set { _target_scale_y = value; }
        }

        private float _target_scale_z;
        [ProtoMember(29, IsRequired = false, Name = @"target_scale_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float target_scale_z
        {
            get { return _target_scale_z; }
            set { _target_scale_z = value; }
        }

        private float _scale_delay;
        [ProtoMember(30, IsRequired = false, Name = @"scale_delay", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float scale_delay
        {
            get { return _scale_delay; }
            set { _scale_delay = value; }
        }

        /// <summary>
        /// The serializer matches this member by tag 31 alone. The Name string only appears in
        /// schema text generated from this contract.
        /// </summary>
        private float _scale_drua;
        [ProtoMember(31, IsRequired = false, Name = @"scale_drua", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float scale_drua
        {
            get { return _scale_drua; }
            set { _scale_drua = value; }
        }

        private int _scale_type;
        [ProtoMember(32, IsRequired = false, Name = @"scale_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int scale_type
        {
            get { return _scale_type; }
            set { _scale_type = value; }
        }

        private int _re_scale_type;
        [ProtoMember(33, IsRequired = false, Name = @"re_scale_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int re_scale_type
        {
            get { return _re_scale_type; }
            set { _re_scale_type = value; }
        }

        /// <summary>
        /// Tags 34 to 39 hold the orig and target triples of the rat group, with the same per-axis
        /// default of 0 as the other triples.
        /// </summary>
        private float _orig_rat_x;
        [ProtoMember(34, IsRequired = false, Name = @"orig_rat_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float orig_rat_x
        {
            get { return _orig_rat_x; }
            set { _orig_rat_x = value; }
        }

        private float _orig_rat_y;
        [ProtoMember(35, IsRequired = false, Name = @"orig_rat_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float orig_rat_y
        {
            get { return _orig_rat_y; }
            set { _orig_rat_y = value; }
        }

        private float _orig_rat_z;
        [ProtoMember(36, IsRequired = false, Name = @"orig_rat_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float orig_rat_z
        {
            get { return _orig_rat_z; }
            set { _orig_rat_z = value; }
        }

        private float _target_rat_x;
        [ProtoMember(37, IsRequired = false, Name = @"target_rat_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float target_rat_x
        {
            get { return _target_rat_x; }
            set { _target_rat_x = value; }
        }

        private float _target_rat_y;
        [ProtoMember(38, IsRequired = false, Name = @"target_rat_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float target_rat_y
        {
            get { return _target_rat_y; }
            set { _target_rat_y = value; }
        }

        private float _target_rat_z;
        [ProtoMember(39, IsRequired = false, Name = @"target_rat_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float target_rat_z
        {
            get { return _target_rat_z; }
            set { _target_rat_z = value; }
        }

        private float _rat_delay;
        [ProtoMember(40, IsRequired = false, Name = @"rat_delay", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float rat_delay
        {
            get { return _rat_delay; }
            set { _rat_delay = value; }
        }

        private float _rat_drua;
        [ProtoMember(41, IsRequired = false, Name = @"rat_drua", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float rat_drua
        {
            get { return _rat_drua; }
            set { _rat_drua = value; }
        }

        private int _rat_type;
        [ProtoMember(42, IsRequired = false, Name = @"rat_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }

        /// <summary>
        /// Tag 43 is the highest tag in use. A new member needs an unused number, 44 or above, so
        /// that data written before the change still decodes into the same members.
        /// </summary>
        private int _re_rat_type;
        [ProtoMember(43, IsRequired = false, Name = @"re_rat_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int re_rat_type
        {
            get { return _re_rat_type; }
            set { _re_rat_type = value; }
        }
        /// <summary>
        /// The extension store stays null until a read meets a tag this class does not declare, or
        /// until a caller asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it can only be reached through an
        /// IExtensible reference. The Extensible helper creates the store into the ref field when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
