/*
 * Defines the protobuf-net contracts for a table. red_chapter2_info is one row with 43 numbered
 * fields: an int ID, two strings, and a set of ints and floats. red_chapter2_info_ARRAY wraps a
 * list of those rows under field 1. Writing an ARRAY emits each row as a length-prefixed embedded
 * message, and reading one adds the rows to its list in stream order. Only tag numbers and wire
 * formats reach the bytes, so renaming a property or contract leaves stored data readable, but
 * changing a number or a type does not. Both classes keep fields they do not declare in an
 * extension object, so those fields survive a read followed by a write.
 */
using System;
using System.Collections.Generic;
using System.Collections.Generic;
using ProtoBuf;

namespace TableProto
{
    /// <summary>
    /// One table row. The contract Name and each member Name label the schema only. Nothing but the
    /// tag number identifies a field in the encoded bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"red_chapter2_info")]
    public class red_chapter2_info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net uses this public parameterless constructor to create an instance before
        /// filling it from the stream. Field initializers still run, so path and name start as
        /// empty strings and every number starts at 0.
        /// </summary>
        public red_chapter2_info() {}

        private int _ID;
        /// <summary>
        /// Field 1 is the only member marked required, so it is written even when ID is 0, unlike
        /// the optional fields below. TwosComplement writes a plain varint: ID 5 becomes key byte
        /// 0x08, computed as (1 &lt;&lt; 3) | 0, followed by 0x05. A negative ID takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _path = "";
        /// <summary>
        /// Strings use the length-prefixed wire type 2. The backing field starts as "" and
        /// DefaultValue is "", so an empty path is left out of the output. A stream without field 2
        /// leaves path as "" rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }
        private string _name = "";
        /// <summary>
        /// Field 3 follows the same rule as path: an empty name is not written and reads back as
        /// "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _isPreLoad;
        /// <summary>
        /// Optional int fields such as field 4 are skipped on write whenever they hold 0, their
        /// DefaultValue. A reader therefore cannot tell a stored 0 from a missing field, and both
        /// give 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }
        private int _is_show;
        /// <summary>
        /// Field 5 is another optional varint int: absent when 0, one byte of value for 1 through
        /// 127.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_show
        {
            get { return _is_show; }
            set { _is_show = value; }
        }
        private int _event_type;
        /// <summary>
        /// Field 6 follows the same varint and zero-skipping rule as fields 4 and 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }
        private float _box_size_x;
        /// <summary>
        /// FixedSize floats use wire type 5, four bytes after the key. Field 7 gets key (7 &lt;&lt;
        /// 3) | 5 = 61, or 0x3D. A value of 0 matches DefaultValue and is not written, so a row
        /// whose three box_size values are all 0 spends no bytes on them.
        /// </summary>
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
        private float _box_pos_x;
        /// <summary>
        /// box_pos_x, box_pos_y and box_pos_z occupy fields 10 through 12 and use the same fixed
        /// four-byte encoding as box_size.
        /// </summary>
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
        private float _orig_posi_x;
        /// <summary>
        /// orig_posi takes fields 13 through 15. Field 15 is the last one whose key fits in one
        /// byte, because (15 &lt;&lt; 3) | 5 = 125 is below 128.
        /// </summary>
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
        private float _target_x;
        /// <summary>
        /// From field 16 on, every key needs two varint bytes. (16 &lt;&lt; 3) | 5 = 133 is at
        /// least 128, so a non-zero target_x costs six bytes: two for the key and four for the
        /// value.
        /// </summary>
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
        private int _sorting_layer;
        /// <summary>
        /// Field 19 is an int again. TwosComplement does not zigzag-encode, so a negative
        /// sorting_layer is written as a ten-byte varint, while 0 is omitted entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"sorting_layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sorting_layer
        {
            get { return _sorting_layer; }
            set { _sorting_layer = value; }
        }
        private float _pos_delay;
        /// <summary>
        /// pos_delay and pos_dura take fields 20 and 21 as fixed four-byte floats, each dropped
        /// from the output when 0.
        /// </summary>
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
        private int _pos_type;
        /// <summary>
        /// The varint key for field 22 is (22 &lt;&lt; 3) | 0 = 176, which needs two bytes. A
        /// pos_type of 3 adds one more byte, three in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos_type
        {
            get { return _pos_type; }
            set { _pos_type = value; }
        }
        private int _re_pos_type;
        /// <summary>
        /// Field 23 is encoded like pos_type. Its value is stored exactly as given, with no range
        /// check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"re_pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_pos_type
        {
            get { return _re_pos_type; }
            set { _re_pos_type = value; }
        }
        private float _orig_scale_x;
        /// <summary>
        /// orig_scale uses fields 24 through 26 and target_scale uses 27 through 29. All six are
        /// fixed four-byte floats that are omitted when 0.
        /// </summary>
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
        /// <summary>
        /// scale_delay and scale_drua take fields 30 and 31, following the same float rule as
        /// pos_delay and pos_dura.
        /// </summary>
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
        private int _scale_type;
        /// <summary>
        /// scale_type and re_scale_type take fields 32 and 33 as varint ints that are omitted when
        /// 0.
        /// </summary>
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
        private float _orig_rat_x;
        /// <summary>
        /// orig_rat uses fields 34 through 36 and target_rat uses 37 through 39. Like the scale
        /// triples, they are fixed four-byte floats.
        /// </summary>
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
        /// <summary>
        /// rat_delay and rat_drua take fields 40 and 41, encoded like the other delay floats.
        /// </summary>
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
        private int _rat_type;
        /// <summary>
        /// rat_type and re_rat_type take fields 42 and 43 as varint ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }
        private int _re_rat_type;
        /// <summary>
        /// Field 43 is the highest tag in the row. A new property needs an unused number, such as
        /// 44. Reusing a number, even one whose property has been removed, makes old data decode
        /// into the wrong member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_rat_type
        {
            get { return _re_rat_type; }
            set { _re_rat_type = value; }
        }
        /// <summary>
        /// Holds the encoded fields that the contract does not declare, for example tags above 43.
        /// It stays null until protobuf-net has such data to keep.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implements IExtensible explicitly, so it is reachable only through the interface. It
        /// passes the field by reference to Extensible.GetExtensionObject, which creates the store
        /// on demand when createIfMissing is true and otherwise returns the current value, possibly
        /// null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
    /// <summary>
    /// Wrapper message whose only declared member is the repeated row list, so a whole table is
    /// written or read in a single call.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"red_chapter2_info_ARRAY")]
    public class red_chapter2_info_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once, is readonly and has no setter, so protobuf-net adds
        /// deserialized rows to this same instance. Reading into an object that already holds rows
        /// keeps the old rows and appends the new ones after them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<red_chapter2_info> _items = new global::System.Collections.Generic.List<red_chapter2_info>();
        /// <summary>
        /// Each row is written as its own field-1 entry: key byte 0x0A, from (1 &lt;&lt; 3) | 2,
        /// then the row's byte length and its bytes. Rows keep list order. An empty list writes
        /// nothing and reads back as an empty list, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<red_chapter2_info> items
        {
            get { return _items; }
        }
        /// <summary>
        /// Unknown fields of the wrapper message are kept here, separately from each row's own
        /// extension store.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Works the same way as the row's GetExtensionObject, using this wrapper's own field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
