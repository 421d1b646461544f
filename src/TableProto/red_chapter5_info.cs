/*
 * Defines the protobuf-net wire contracts for one table row type and for a wrapper that holds a
 * list of such rows. A serialized red_chapter5_info_ARRAY holds one tag-1 entry per row, and each
 * entry is a nested red_chapter5_info message whose fields are matched by tag number, not by
 * property name. Each property simply reads and writes its own backing field, so instances share
 * no state and need no call order. Both classes keep tags they do not recognise in a per-instance
 * extension object, so those bytes survive a read-then-write round trip.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.ComponentModel;

//此文件为自动生成,请不要修改！

namespace TableProto
{
    /// <summary>
    /// A single table row whose 43 fields carry tags 1 to 43. Changing a tag number or a DataFormat
    /// makes previously serialized data decode into the wrong field or fail to decode. Tags 1 to 15
    /// take a one-byte key on the wire and tags 16 and up take two bytes. For example, tag 20 with
    /// the fixed32 wire type gives key (20&lt;&lt;3)|5 = 165, which needs two varint bytes.
    /// </summary>
    [ProtoContract(Name = @"red_chapter5_info")]
    [Serializable]
    public class red_chapter5_info : global::ProtoBuf.IExtensible
    {
        ///<summary>
        ///ID
        ///</summary>
        private int _ID;
        /// <summary>
        /// Because this member is IsRequired, it is written even when its value is 0, unlike the
        /// optional int fields below. Its key is (1&lt;&lt;3)|0 = 0x08, followed by a varint.
        /// TwosComplement means a negative ID such as -1 is written as a 10-byte varint, not
        /// zigzag-encoded.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// The field starts as "" rather than null, so a row read from data that lacks tag 2 still
        /// returns an empty string from path.
        /// </summary>
        private string _path = "";
        /// <summary>
        /// When the value is written, it goes as key (2&lt;&lt;3)|2 = 0x12, then a length prefix,
        /// then the UTF-8 bytes. Because DefaultValue is "", an empty path is left out of the
        /// output entirely. Reading that output back yields "" again from the field initializer.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"path", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }
        private string _name = "";
        [ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Every optional int field follows the same rule. A value equal to its DefaultValue of 0
        /// is not written, and a missing tag leaves the field at 0 after reading. So 0 and "absent"
        /// cannot be told apart once the data has been serialized.
        /// </summary>
        private int _isPreLoad = default(int);
        /// <summary>
        /// Worked encoding: isPreLoad = 1 is written as key (4&lt;&lt;3)|0 = 0x20 followed by the
        /// byte 0x01. isPreLoad = 0 writes nothing at all.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"isPreLoad", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }
        private int _is_show = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"is_show", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int is_show
        {
            get { return _is_show; }
            set { _is_show = value; }
        }
        private int _event_type = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"event_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }
        /// <summary>
        /// The float fields are grouped in threes by _x, _y and _z suffixes. Each one is stored and
        /// serialized independently, and nothing in this class keeps a group consistent.
        /// </summary>
        private float _box_size_x = default(float);
        /// <summary>
        /// FixedSize on a float means the fixed32 wire type, so a non-zero value always takes 4
        /// bytes after the key. Here the key is (7&lt;&lt;3)|5 = 0x3D. A value of 0f matches
        /// DefaultValue and is omitted. Negative zero also compares equal to 0f, so it is omitted
        /// too and reads back as positive 0.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"box_size_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float box_size_x
        {
            get { return _box_size_x; }
            set { _box_size_x = value; }
        }
        private float _box_size_y = default(float);
        [ProtoMember(8, IsRequired = false, Name = @"box_size_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float box_size_y
        {
            get { return _box_size_y; }
            set { _box_size_y = value; }
        }
        private float _box_size_z = default(float);
        [ProtoMember(9, IsRequired = false, Name = @"box_size_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float box_size_z
        {
            get { return _box_size_z; }
            set { _box_size_z = value; }
        }
        private float _box_pos_x = default(float);
        [ProtoMember(10, IsRequired = false, Name = @"box_pos_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float box_pos_x
        {
            get { return _box_pos_x; }
            set { _box_pos_x = value; }
        }
        private float _box_pos_y = default(float);
        [ProtoMember(11, IsRequired = false, Name = @"box_pos_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float box_pos_y
        {
            get { return _box_pos_y; }
            set { _box_pos_y = value; }
        }
        private float _box_pos_z = default(float);
        [ProtoMember(12, IsRequired = false, Name = @"box_pos_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float box_pos_z
        {
            get { return _box_pos_z; }
            set { _box_pos_z = value; }
        }
        private float _orig_posi_x = default(float);
        [ProtoMember(13, IsRequired = false, Name = @"orig_posi_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float orig_posi_x
        {
            get { return _orig_posi_x; }
            set { _orig_posi_x = value; }
        }
        private float _orig_posi_y = default(float);
        [ProtoMember(14, IsRequired = false, Name = @"orig_posi_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float orig_posi_y
        {
            get { return _orig_posi_y; }
            set { _orig_posi_y = value; }
        }
        private float _orig_posi_z = default(float);
        [ProtoMember(15, IsRequired = false, Name = @"orig_posi_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float orig_posi_z
        {
            get { return _orig_posi_z; }
            set { _orig_posi_z = value; }
        }
        private float _target_x = default(float);
        [ProtoMember(16, IsRequired = false, Name = @"target_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float target_x
        {
            get { return _target_x; }
            set { _target_x = value; }
        }
        private float _target_y = default(float);
        [ProtoMember(17, IsRequired = false, Name = @"target_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float target_y
        {
            get { return _target_y; }
            set { _target_y = value; }
        }
        private float _target_z = default(float);
        [ProtoMember(18, IsRequired = false, Name = @"target_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float target_z
        {
            get { return _target_z; }
            set { _target_z = value; }
        }
        /// <summary>
        /// Tag 19 is the last int field with a one-byte key. From tag 20 onward, every field's key
        /// takes two bytes on the wire.
        /// </summary>
        private int _sorting_layer = default(int);
        [ProtoMember(19, IsRequired = false, Name = @"sorting_layer", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int sorting_layer
        {
            get { return _sorting_layer; }
            set { _sorting_layer = value; }
        }
        private float _pos_delay = default(float);
        [ProtoMember(20, IsRequired = false, Name = @"pos_delay", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float pos_delay
        {
            get { return _pos_delay; }
            set { _pos_delay = value; }
        }
        private float _pos_dura = default(float);
        [ProtoMember(21, IsRequired = false, Name = @"pos_dura", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float pos_dura
        {
            get { return _pos_dura; }
            set { _pos_dura = value; }
        }
        /// <summary>
        /// Like the other optional ints, a negative value written here with TwosComplement costs a
        /// full 10-byte varint, while small non-negative values take one byte.
        /// </summary>
        private int _pos_type = default(int);
        [ProtoMember(22, IsRequired = false, Name = @"pos_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int pos_type
        {
            get { return _pos_type; }
            set { _pos_type = value; }
        }
        private int _re_pos_type = default(int);
        [ProtoMember(23, IsRequired = false, Name = @"re_pos_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int re_pos_type
        {
            get { return _re_pos_type; }
            set { _re_pos_type = value; }
        }
        private float _orig_scale_x = default(float);
        [ProtoMember(24, IsRequired = false, Name = @"orig_scale_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float orig_scale_x
        {
            get { return _orig_scale_x; }
            set { _orig_scale_x = value; }
        }
        private float _orig_scale_y = default(float);
        [ProtoMember(25, IsRequired = false, Name = @"orig_scale_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float orig_scale_y
        {
            get { return _orig_scale_y; }
            set { _orig_scale_y = value; }
        }
        private float _orig_scale_z = default(float);
        [ProtoMember(26, IsRequired = false, Name = @"orig_scale_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float orig_scale_z
        {
            get { return _orig_scale_z; }
            set { _orig_scale_z = value; }
        }
        private float _target_scale_x = default(float);
        [ProtoMember(27, IsRequired = false, Name = @"target_scale_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float target_scale_x
        {
            get { return _target_scale_x; }
            set { _target_scale_x = value; }
        }
        private float _target_scale_y = default(float);
        [ProtoMember(28, IsRequired = false, Name = @"target_scale_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float target_scale_y
        {
            get { return _target_scale_y; }
            set { _target_scale_y = value; }
        }
        private float _target_scale_z = default(float);
        [ProtoMember(29, IsRequired = false, Name = @"target_scale_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float target_scale_z
        {
            get { return _target_scale_z; }
            set { _target_scale_z = value; }
        }
        private float _scale_delay = default(float);
        [ProtoMember(30, IsRequired = false, Name = @"scale_delay", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float scale_delay
        {
            get { return _scale_delay; }
            set { _scale_delay = value; }
        }
        private float _scale_drua = default(float);
        [ProtoMember(31, IsRequired = false, Name = @"scale_drua", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float scale_drua
        {
            get { return _scale_drua; }
            set { _scale_drua = value; }
        }
        private int _scale_type = default(int);
        [ProtoMember(32, IsRequired = false, Name = @"scale_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int scale_type
        {
            get { return _scale_type; }
            set { _scale_type = value; }
        }
        private int _re_scale_type = default(int);
        [ProtoMember(33, IsRequired = false, Name = @"re_scale_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int re_scale_type
        {
            get { return _re_scale_type; }
            set { _re_scale_type = value; }
        }
        private float _orig_rat_x = default(float);
        [ProtoMember(34, IsRequired = false, Name = @"orig_rat_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float orig_rat_x
        {
            get { return _orig_rat_x; }
            set { _orig_rat_x = value; }
        }
        private float _orig_rat_y = default(float);
        [ProtoMember(35, IsRequired = false, Name = @"orig_rat_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float orig_rat_y
        {
            get { return _orig_rat_y; }
            set { _orig_rat_y = value; }
        }
        private float _orig_rat_z = default(float);
        [ProtoMember(36, IsRequired = false, Name = @"orig_rat_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float orig_rat_z
        {
            get { return _orig_rat_z; }
            set { _orig_rat_z = value; }
        }
        private float _target_rat_x = default(float);
        [ProtoMember(37, IsRequired = false, Name = @"target_rat_x", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float target_rat_x
        {
            get { return _target_rat_x; }
            set { _target_rat_x = value; }
        }
        private float _target_rat_y = default(float);
        [ProtoMember(38, IsRequired = false, Name = @"target_rat_y", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float target_rat_y
        {
            get { return _target_rat_y; }
            set { _target_rat_y = value; }
        }
        private float _target_rat_z = default(float);
        [ProtoMember(39, IsRequired = false, Name = @"target_rat_z", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float target_rat_z
        {
            get { return _target_rat_z; }
            set { _target_rat_z = value; }
        }
        private float _rat_delay = default(float);
        [ProtoMember(40, IsRequired = false, Name = @"rat_delay", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float rat_delay
        {
            get { return _rat_delay; }
            set { _rat_delay = value; }
        }
        private float _rat_drua = default(float);
        [ProtoMember(41, IsRequired = false, Name = @"rat_drua", DataFormat = DataFormat.FixedSize)]
        [DefaultValue(0f)]
        public float rat_drua
        {
            get { return _rat_drua; }
            set { _rat_drua = value; }
        }
        private int _rat_type = default(int);
        [ProtoMember(42, IsRequired = false, Name = @"rat_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }
        private int _re_rat_type = default(int);
        [ProtoMember(43, IsRequired = false, Name = @"re_rat_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0)]
        public int re_rat_type
        {
            get { return _re_rat_type; }
            set { _re_rat_type = value; }
        }

        /// <summary>
        /// Holds the raw bytes of any tags this contract does not declare. It stays null until
        /// protobuf-net asks for it with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Explicit implementation of IExtensible. protobuf-net calls this while reading, to stash
        /// unknown fields, and while writing, to emit them again. Passing the field by ref lets
        /// Extensible.GetExtensionObject create and store the extension object on first use, and
        /// otherwise return the existing one or null.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { 
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
  
    }

    /// <summary>
    /// Wrapper message for a whole table. Its only declared content is the repeated items field, so
    /// an empty list serializes to zero bytes, plus any preserved unknown fields.
    /// </summary>
    [ProtoContract(Name = @"red_chapter5_info_ARRAY")]
    [Serializable]
    public class red_chapter5_info_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once and is readonly, and the items property has no setter.
        /// protobuf-net therefore fills this same instance while reading. Deserializing into an
        /// existing wrapper appends to the rows already present rather than replacing them.
        /// </summary>
        private readonly List<red_chapter5_info> _items = new List<red_chapter5_info>();
        /// <summary>
        /// Each row is written as its own tag-1 entry: key (1&lt;&lt;3)|2 = 0x0A, then the row's
        /// byte length, then the row's fields. Duplicate IDs are kept as separate entries, and
        /// nothing here checks for them. A null element in the list cannot be written as a message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<red_chapter5_info> items { get { return _items; } }

        /// <summary>
        /// Serves the wrapper the same way the row's extensionObject serves each row. Unknown
        /// top-level tags are kept here, apart from any unknown tags inside individual rows.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Same lazy pattern as in the row class. With createIfMissing false and nothing stored
        /// yet, the call returns null, so callers must allow for a missing extension object.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
