/*
 * Defines protobuf-net contracts for one table row of integer, float and text settings, and a
 * wrapper message that carries a list of such rows. Each private field backs a public property
 * whose ProtoMember attribute fixes its field number, wire format and default, so those numbers,
 * not the C# member order, decide the binary layout. A reader deserializes the wrapper type to get
 * every row at once through its items list. Both types also keep fields with undeclared numbers in
 * an extension object, so such data survives a read and rewrite.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace TableProto
{
    /// <summary>
    /// The contract Name sets the message name used when a schema is generated, while Serializable
    /// separately marks the type for .NET runtime serialization.
    /// </summary>
    [Serializable, ProtoContract(Name=@"haretortoise_chapter6_info")]
    public class haretortoise_chapter6_info : IExtensible
    {
        /// <summary>
        /// _ID has no initializer, so it starts at 0; unlike every other member it is marked
        /// required, so protobuf-net writes it even when it holds 0.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Strings start as "" rather than null, matching their DefaultValue(""), so a row read
        /// without field 2 or 3 keeps "" and a value of "" is left out when writing.
        /// </summary>
        private string _path = "";
        private string _name = "";
        /// <summary>
        /// Integer and float fields start at 0, equal to their DefaultValue attributes, so a member
        /// holding 0 is omitted from the output and reads back as 0; a reader cannot tell an
        /// explicit 0 from an absent field.
        /// </summary>
        private int _isPreLoad = 0;
        private int _is_show = 0;
        private int _event_type = 0;
        /// <summary>
        /// The box, orig_posi and target floats come in x, y, z triples whose field numbers run
        /// consecutively from 7 to 18.
        /// </summary>
        private float _box_size_x = 0f;
        private float _box_size_y = 0f;
        private float _box_size_z = 0f;
        private float _box_pos_x = 0f;
        private float _box_pos_y = 0f;
        private float _box_pos_z = 0f;
        private float _orig_posi_x = 0f;
        private float _orig_posi_y = 0f;
        private float _orig_posi_z = 0f;
        private float _target_x = 0f;
        private float _target_y = 0f;
        private float _target_z = 0f;
        /// <summary>
        /// sorting_layer takes field number 19, between the target triple and the pos_ timing
        /// group, so its number does not follow a group of its own.
        /// </summary>
        private int _sorting_layer = 0;
        /// <summary>
        /// pos_delay, pos_dura, pos_type and re_pos_type take numbers 20 to 23; the scale and rat
        /// groups below repeat the same shape of two x, y, z triples followed by four members, at
        /// 24 to 33 and 34 to 43.
        /// </summary>
        private float _pos_delay = 0f;
        private float _pos_dura = 0f;
        private int _pos_type = 0;
        private int _re_pos_type = 0;
        private float _orig_scale_x = 0f;
        private float _orig_scale_y = 0f;
        private float _orig_scale_z = 0f;
        private float _target_scale_x = 0f;
        private float _target_scale_y = 0f;
        private float _target_scale_z = 0f;
        private float _scale_delay = 0f;
        private float _scale_drua = 0f;
        private int _scale_type = 0;
        private int _re_scale_type = 0;
        private float _orig_rat_x = 0f;
        private float _orig_rat_y = 0f;
        private float _orig_rat_z = 0f;
        private float _target_rat_x = 0f;
        private float _target_rat_y = 0f;
        private float _target_rat_z = 0f;
        private float _rat_delay = 0f;
        private float _rat_drua = 0f;
        private int _rat_type = 0;
        private int _re_rat_type = 0;
        /// <summary>
        /// Holds data for unrecognized field numbers; it stays null until GetExtensionObject is
        /// called with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// TwosComplement writes a plain varint after the one-byte key (1&lt;&lt;3)|0 = 0x08, so ID
        /// 5 becomes bytes 08 05, while a negative ID is sign-extended and takes 10 value bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Default format for a string means length-delimited UTF-8; the key for field 2 is
        /// (2&lt;&lt;3)|2 = 0x12, followed by the byte length and the bytes.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"path", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }
        [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        [ProtoMember(4, IsRequired = false, Name=@"isPreLoad", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }
        [ProtoMember(5, IsRequired = false, Name=@"is_show", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int is_show
        {
            get { return _is_show; }
            set { _is_show = value; }
        }
        [ProtoMember(6, IsRequired = false, Name=@"event_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }
        /// <summary>
        /// FixedSize writes a float as wire type 5, always 4 bytes whatever the value; with the key
        /// (7&lt;&lt;3)|5 = 61 (0x3D), each nonzero float here costs 5 bytes.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"box_size_x", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float box_size_x
        {
            get { return _box_size_x; }
            set { _box_size_x = value; }
        }
        [ProtoMember(8, IsRequired = false, Name=@"box_size_y", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float box_size_y
        {
            get { return _box_size_y; }
            set { _box_size_y = value; }
        }
        [ProtoMember(9, IsRequired = false, Name=@"box_size_z", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float box_size_z
        {
            get { return _box_size_z; }
            set { _box_size_z = value; }
        }
        [ProtoMember(10, IsRequired = false, Name=@"box_pos_x", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_x
        {
            get { return _box_pos_x; }
            set { _box_pos_x = value; }
        }
        [ProtoMember(11, IsRequired = false, Name=@"box_pos_y", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_y
        {
            get { return _box_pos_y; }
            set { _box_pos_y = value; }
        }
        [ProtoMember(12, IsRequired = false, Name=@"box_pos_z", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_z
        {
            get { return _box_pos_z; }
            set { _box_pos_z = value; }
        }
        [ProtoMember(13, IsRequired = false, Name=@"orig_posi_x", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_x
        {
            get { return _orig_posi_x; }
            set { _orig_posi_x = value; }
        }
        [ProtoMember(14, IsRequired = false, Name=@"orig_posi_y", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_y
        {
            get { return _orig_posi_y; }
            set { _orig_posi_y = value; }
        }
        [ProtoMember(15, IsRequired = false, Name=@"orig_posi_z", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_z
        {
            get { return _orig_posi_z; }
            set { _orig_posi_z = value; }
        }
        /// <summary>
        /// From field 16 on, the key needs two varint bytes because (16&lt;&lt;3)|5 = 133 exceeds
        /// 127, so each nonzero float from here costs 6 bytes instead of 5.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name=@"target_x", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float target_x
        {
            get { return _target_x; }
            set { _target_x = value; }
        }
        [ProtoMember(17, IsRequired = false, Name=@"target_y", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float target_y
        {
            get { return _target_y; }
            set { _target_y = value; }
        }
        [ProtoMember(18, IsRequired = false, Name=@"target_z", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float target_z
        {
            get { return _target_z; }
            set { _target_z = value; }
        }
        /// <summary>
        /// A small non-negative sorting_layer takes one value byte after its two-byte key, because
        /// field 19 is above 15.
        /// </summary>
        [ProtoMember(19, IsRequired = false, Name=@"sorting_layer", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int sorting_layer
        {
            get { return _sorting_layer; }
            set { _sorting_layer = value; }
        }
        [ProtoMember(20, IsRequired = false, Name=@"pos_delay", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float pos_delay
        {
            get { return _pos_delay; }
            set { _pos_delay = value; }
        }
        [ProtoMember(21, IsRequired = false, Name=@"pos_dura", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float pos_dura
        {
            get { return _pos_dura; }
            set { _pos_dura = value; }
        }
        [ProtoMember(22, IsRequired = false, Name=@"pos_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int pos_type
        {
            get { return _pos_type; }
            set { _pos_type = value; }
        }
        [ProtoMember(23, IsRequired = false, Name=@"re_pos_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int re_pos_type
        {
            get { return _re_pos_type; }
            set { _re_pos_type = value; }
        }
        [ProtoMember(24, IsRequired = false, Name=@"orig_scale_x", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_x
        {
            get { return _orig_scale_x; }
            set { _orig_scale_x = value; }
        }
        [ProtoMember(25, IsRequired = false, Name=@"orig_scale_y", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_y
        {
            get { return _orig_scale_y; }
            set { _orig_scale_y = value; }
        }
        [ProtoMember(26, IsRequired = false, Name=@"orig_scale_z", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_z
        {
            get { return _orig_scale_z; }
            set { _orig_scale_z = value; }
        }
        [ProtoMember(27, IsRequired = false, Name=@"target_scale_x", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_x
        {
            get { return _target_scale_x; }
            set { _target_scale_x = value; }
        }
        [ProtoMember(28, IsRequired = false, Name=@"target_scale_y", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_y
        {
            get { return _target_scale_y; }
            set { _target_scale_y = value; }
        }
        [ProtoMember(29, IsRequired = false, Name=@"target_scale_z", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_z
        {
            get { return _target_scale_z; }
            set { _target_scale_z = value; }
        }
        [ProtoMember(30, IsRequired = false, Name=@"scale_delay", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float scale_delay
        {
            get { return _scale_delay; }
            set { _scale_delay = value; }
        }
        /// <summary>
        /// protobuf-net matches stored data by field number, here 31, so renaming this property
        /// does not change what is read or written, but changing the number breaks reading data
        /// already stored.
        /// </summary>
        [ProtoMember(31, IsRequired = false, Name=@"scale_drua", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float scale_drua
        {
            get { return _scale_drua; }
            set { _scale_drua = value; }
        }
        [ProtoMember(32, IsRequired = false, Name=@"scale_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int scale_type
        {
            get { return _scale_type; }
            set { _scale_type = value; }
        }
        [ProtoMember(33, IsRequired = false, Name=@"re_scale_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int re_scale_type
        {
            get { return _re_scale_type; }
            set { _re_scale_type = value; }
        }
        [ProtoMember(34, IsRequired = false, Name=@"orig_rat_x", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_x
        {
            get { return _orig_rat_x; }
            set { _orig_rat_x = value; }
        }
        [ProtoMember(35, IsRequired = false, Name=@"orig_rat_y", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_y
        {
            get { return _orig_rat_y; }
            set { _orig_rat_y = value; }
        }
        [ProtoMember(36, IsRequired = false, Name=@"orig_rat_z", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_z
        {
            get { return _orig_rat_z; }
            set { _orig_rat_z = value; }
        }
        [ProtoMember(37, IsRequired = false, Name=@"target_rat_x", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_x
        {
            get { return _target_rat_x; }
            set { _target_rat_x = value; }
        }
        [ProtoMember(38, IsRequired = false, Name=@"target_rat_y", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_y
        {
            get { return _target_rat_y; }
            set { _target_rat_y = value; }
        }
        [ProtoMember(39, IsRequired = false, Name=@"target_rat_z", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_z
        {
            get { return _target_rat_z; }
            set { _target_rat_z = value; }
        }
        [ProtoMember(40, IsRequired = false, Name=@"rat_delay", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float rat_delay
        {
            get { return _rat_delay; }
            set { _rat_delay = value; }
        }
        [ProtoMember(41, IsRequired = false, Name=@"rat_drua", DataFormat = DataFormat.FixedSize)]
        [System.ComponentModel.DefaultValue(default(float))]
        public float rat_drua
        {
            get { return _rat_drua; }
            set { _rat_drua = value; }
        }
        [ProtoMember(42, IsRequired = false, Name=@"rat_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }
        /// <summary>
        /// At 43, re_rat_type holds the highest number in use; a new member needs a number not
        /// already taken in this class, or older data would be read into the wrong property.
        /// </summary>
        [ProtoMember(43, IsRequired = false, Name=@"re_rat_type", DataFormat = DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int re_rat_type
        {
            get { return _re_rat_type; }
            set { _re_rat_type = value; }
        }

        /// <summary>
        /// Implemented explicitly, so it is reachable only through IExtensible; protobuf-net calls
        /// it to store or fetch unrecognized fields, and with createIfMissing false the result can
        /// be null when none were read.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Extensible.GetExtensionObject receives the field by ref, so an extension object it
            // creates is kept in extensionObject and reused on later calls.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper message for a whole table: it carries no data of its own besides the rows in items
    /// and any unrecognized fields.
    /// </summary>
    [Serializable, ProtoContract(Name=@"haretortoise_chapter6_info_ARRAY")]
    public class haretortoise_chapter6_info_ARRAY : IExtensible
    {
        /// <summary>
        /// The list is created up front and never replaced; protobuf-net adds decoded rows into
        /// this existing list, so deserializing into an instance that already has items appends to
        /// them rather than replacing them.
        /// </summary>
        private readonly List<haretortoise_chapter6_info> _items = new List<haretortoise_chapter6_info>();
        /// <summary>
        /// Without packing, each row is written as its own length-delimited field 1 entry with key
        /// (1&lt;&lt;3)|2 = 0x0A, in list order; an empty list writes no bytes at all.
        /// </summary>
        [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
        public List<haretortoise_chapter6_info> items
        {
            // Callers change the rows through this reference; with no setter the property can
            // never be assigned null or another list.
            get { return _items; }
        }

        /// <summary>
        /// Keeps unrecognized fields found at the wrapper level, apart from those each row keeps in
        /// its own extension object.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // Same lazy pattern as the row type: the object is created only when createIfMissing
            // is true, then reused through the ref field.
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
