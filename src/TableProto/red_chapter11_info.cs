/*
 * Defines two protobuf-net contracts for rows of a data table: a flat record of 43 numbered
 * fields, and a wrapper that holds any number of those records in one list. Reading runs from a
 * serialized stream into the wrapper, which fills its list with one record per row; writing runs
 * the other way. The record's fields are an int ID, two strings, several int codes, and float
 * x/y/z triples. Origin and target triples, a delay, a second float and two int codes repeat for
 * the pos, scale and rat groups. Neither class holds shared state or needs calls in any order;
 * both keep an extension slot for fields they do not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace TableProto
{
    /// <summary>
    /// The contract name fixes the message name used in schemas that protobuf-net generates.
    /// Serializable also lets .NET serializers that honour that attribute handle the type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"red_chapter11_info")]
    public class red_chapter11_info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds an instance through this constructor before it assigns any member.
        /// The field initializers have already run by then, so string members start empty rather
        /// than null.
        /// </summary>
        public red_chapter11_info() {}
        
        private int _ID;
        /// <summary>
        /// IsRequired makes protobuf-net write ID even when it is 0, unlike the optional members
        /// below. As a varint, ID 5 is written as key byte 0x08 ((1 &lt;&lt; 3) | 0) followed by
        /// 0x05. Under TwosComplement a negative ID takes ten bytes, because it is widened to 64
        /// bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Starting at string.Empty means a row read without a path field still reports "" from
        /// this property rather than null.
        /// </summary>
        private string _path = string.Empty;
        /// <summary>
        /// The DefaultValue must match the field initializer. A value equal to the DefaultValue can
        /// be skipped on write, and on read it comes back as whatever the initializer set. If the
        /// two differed, a stored "" could read back as something else.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _isPreLoad;
        /// <summary>
        /// Int members default to 0, so a row holding 0 here may carry no bytes for this field at
        /// all, and reading it back still yields 0. Only nonzero codes appear in the data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }
        private int _is_show;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_show
        {
            get { return _is_show; }
            set { _is_show = value; }
        }
        private int _event_type;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }
        private float _box_size_x;
        /// <summary>
        /// FixedSize floats take a key byte plus four little-endian bytes, five bytes per stored
        /// value whatever its magnitude. A value of 0 matches the default and can be left out. The
        /// x, y and z members are separate fields, so a triple may be only partly present in the
        /// data.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"box_size_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_x
        {
            get { return _box_size_x; }
            set { _box_size_x = value; }
        }
        private float _box_size_y;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"box_size_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_y
        {
            get { return _box_size_y; }
            set { _box_size_y = value; }
        }
        private float _box_size_z;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"box_size_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_size_z
        {
            get { return _box_size_z; }
            set { _box_size_z = value; }
        }
        private float _box_pos_x;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"box_pos_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_x
        {
            get { return _box_pos_x; }
            set { _box_pos_x = value; }
        }
        private float _box_pos_y;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"box_pos_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_y
        {
            get { return _box_pos_y; }
            set { _box_pos_y = value; }
        }
        private float _box_pos_z;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"box_pos_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float box_pos_z
        {
            get { return _box_pos_z; }
            set { _box_pos_z = value; }
        }
        private float _orig_posi_x;
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"orig_posi_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_x
        {
            get { return _orig_posi_x; }
            set { _orig_posi_x = value; }
        }
        private float _orig_posi_y;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"orig_posi_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_y
        {
            get { return _orig_posi_y; }
            set { _orig_posi_y = value; }
        }
        private float _orig_posi_z;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"orig_posi_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_posi_z
        {
            get { return _orig_posi_z; }
            set { _orig_posi_z = value; }
        }
        private float _target_x;
        /// <summary>
        /// From tag 16 on, the key needs two varint bytes: (16 &lt;&lt; 3) | 5 = 133, which is over
        /// 127. Tags 1 to 15 fit in one byte. Tag numbers identify fields in stored data, so
        /// changing any of them makes existing data read into the wrong member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"target_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_x
        {
            get { return _target_x; }
            set { _target_x = value; }
        }
        private float _target_y;
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"target_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_y
        {
            get { return _target_y; }
            set { _target_y = value; }
        }
        private float _target_z;
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"target_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_z
        {
            get { return _target_z; }
            set { _target_z = value; }
        }
        private int _sorting_layer;
        /// <summary>
        /// This int sits between the pos triples and pos_delay, but the encoding depends only on
        /// tag 19 and not on where the member is declared. As with every TwosComplement int here, a
        /// negative value is written as a ten-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"sorting_layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sorting_layer
        {
            get { return _sorting_layer; }
            set { _sorting_layer = value; }
        }
        private float _pos_delay;
        /// <summary>
        /// The pos_delay, pos_dura, pos_type and re_pos_type members run in order with tags 20 to
        /// 23. The scale group (tags 24 to 33) and the rat group (tags 34 to 43) follow the same
        /// order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"pos_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_delay
        {
            get { return _pos_delay; }
            set { _pos_delay = value; }
        }
        private float _pos_dura;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"pos_dura", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_dura
        {
            get { return _pos_dura; }
            set { _pos_dura = value; }
        }
        private int _pos_type;
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos_type
        {
            get { return _pos_type; }
            set { _pos_type = value; }
        }
        private int _re_pos_type;
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"re_pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_pos_type
        {
            get { return _re_pos_type; }
            set { _re_pos_type = value; }
        }
        private float _orig_scale_x;
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"orig_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_x
        {
            get { return _orig_scale_x; }
            set { _orig_scale_x = value; }
        }
        private float _orig_scale_y;
        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"orig_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_y
        {
            get { return _orig_scale_y; }
            set { _orig_scale_y = value; }
        }
        private float _orig_scale_z;
        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"orig_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_scale_z
        {
            get { return _orig_scale_z; }
            set { _orig_scale_z = value; }
        }
        private float _target_scale_x;
        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"target_scale_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_x
        {
            get { return _target_scale_x; }
            set { _target_scale_x = value; }
        }
        private float _target_scale_y;
        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"target_scale_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_y
        {
            get { return _target_scale_y; }
            set { _target_scale_y = value; }
        }
        private float _target_scale_z;
        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"target_scale_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_scale_z
        {
            get { return _target_scale_z; }
            set { _target_scale_z = value; }
        }
        private float _scale_delay;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"scale_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_delay
        {
            get { return _scale_delay; }
            set { _scale_delay = value; }
        }
        private float _scale_drua;
        /// <summary>
        /// The Name given here only labels the field in generated schemas; the binary form uses tag
        /// 31 alone. Renaming the C# property leaves stored data readable, while changing the tag
        /// does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"scale_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_drua
        {
            get { return _scale_drua; }
            set { _scale_drua = value; }
        }
        private int _scale_type;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int scale_type
        {
            get { return _scale_type; }
            set { _scale_type = value; }
        }
        private int _re_scale_type;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"re_scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_scale_type
        {
            get { return _re_scale_type; }
            set { _re_scale_type = value; }
        }
        private float _orig_rat_x;
        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"orig_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_x
        {
            get { return _orig_rat_x; }
            set { _orig_rat_x = value; }
        }
        private float _orig_rat_y;
        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"orig_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_y
        {
            get { return _orig_rat_y; }
            set { _orig_rat_y = value; }
        }
        private float _orig_rat_z;
        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"orig_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float orig_rat_z
        {
            get { return _orig_rat_z; }
            set { _orig_rat_z = value; }
        }
        private float _target_rat_x;
        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"target_rat_x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_x
        {
            get { return _target_rat_x; }
            set { _target_rat_x = value; }
        }
        private float _target_rat_y;
        [global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"target_rat_y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_y
        {
            get { return _target_rat_y; }
            set { _target_rat_y = value; }
        }
        private float _target_rat_z;
        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"target_rat_z", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float target_rat_z
        {
            get { return _target_rat_z; }
            set { _target_rat_z = value; }
        }
        private float _rat_delay;
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"rat_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_delay
        {
            get { return _rat_delay; }
            set { _rat_delay = value; }
        }
        private float _rat_drua;
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"rat_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_drua
        {
            get { return _rat_drua; }
            set { _rat_drua = value; }
        }
        private int _rat_type;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }
        private int _re_rat_type;
        /// <summary>
        /// Tag 43 is the highest used. A new member needs a tag not taken here, so that older data
        /// still lines up.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_rat_type
        {
            get { return _re_rat_type; }
            set { _re_rat_type = value; }
        }
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing set. It holds fields
        /// whose tags this class does not declare, so that a read followed by a write can carry
        /// them through.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through the IExtensible interface. The
        /// library helper creates the slot lazily through the ref and returns null when
        /// createIfMissing is false and nothing is stored.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Wraps a whole table as one message with a single repeated field, so one deserialize call on
    /// this type yields every row.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"red_chapter11_info_ARRAY")]
    public class red_chapter11_info_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Needed for the same reason as the record's constructor: protobuf-net creates the wrapper
        /// before it fills it, and the list already exists at that point.
        /// </summary>
        public red_chapter11_info_ARRAY() {}
        
        /// <summary>
        /// Readonly and created with the object, so the list is never null and its identity never
        /// changes. An empty table is an empty list, not a missing one.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TableProto.red_chapter11_info> _items = new global::System.Collections.Generic.List<TableProto.red_chapter11_info>();
        /// <summary>
        /// Tag 1 repeats once per row. Each row is a length-delimited sub-message with key byte
        /// 0x0A ((1 &lt;&lt; 3) | 2), and rows are added in the order they are read. Deserializing
        /// into an instance that already holds rows appends to them rather than replacing them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<TableProto.red_chapter11_info> items
        {
            // There is no setter, so code that rebuilds the table must Clear and Add on this list.
            // protobuf-net likewise fills the existing list in place.
            get { return _items; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Works the same way as the record's extension slot: unknown fields on the wrapper message
        /// are kept here and not in any row.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
