/*
 * Defines protobuf-net message contracts for a table of records. red_chapter3_info holds one
 * record: an int ID, two strings, and a run of int and float fields grouped in x/y/z triples with
 * delay, duration and type values. red_chapter3_info_ARRAY wraps a list of these records in one
 * message, and each repeated field-1 entry becomes one red_chapter3_info in items. Every property
 * reads and writes its backing field with no checks, so any value set is stored and serialized
 * unchanged. Both classes implement IExtensible, so fields the contract does not declare are kept
 * rather than dropped.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace TableProto{
    /// <summary>
    /// The Name given here is the message name that protobuf-net uses when it emits a schema. The
    /// binary encoding uses only the numeric tags on each member, so renaming the class or its
    /// properties leaves existing data readable.
    /// </summary>
    [Serializable, ProtoContract(Name = @"red_chapter3_info")]
    public class red_chapter3_info : global::ProtoBuf.IExtensible
    {
        private int _ID;
        /// <summary>
        /// IsRequired = true makes protobuf-net write this field even when its value is 0. For
        /// example, ID = 0 is written as key byte 8 ((1 &lt;&lt; 3) | 0 for varint) followed by 0,
        /// and ID = 300 is written as 8, 0xAC, 0x02. TwosComplement encodes a negative ID as a
        /// 10-byte varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// The initializer and the DefaultValue("") below must agree. protobuf-net leaves out a
        /// value equal to DefaultValue, and a field that is absent on read keeps this initializer,
        /// so an empty string round-trips as empty.
        /// </summary>
        private string _path = String.Empty;
        /// <summary>
        /// Tag 2 is written as a length-prefixed UTF-8 string only when path differs from the
        /// declared default of "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// This follows the same default rule as path: an empty name is left out of the encoded
        /// data and restored from this initializer when read back.
        /// </summary>
        private string _name = String.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// For every optional int and float member below, the initializer default(int) or
        /// default(float) matches its DefaultValue. A value of 0 is therefore never written and
        /// reads back as 0. If the two ever differed, a field holding the DefaultValue would be
        /// skipped and then read back as the initializer instead.
        /// </summary>
        private int _isPreLoad = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }
        private int _is_show = default(int);
        /// <summary>
        /// This uses the same varint encoding as isPreLoad. Its key is (5 &lt;&lt; 3) | 0 = 40, one
        /// byte, written before the value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_show
        {
            get { return _is_show; }
            set { _is_show = value; }
        }
        private int _event_type = default(int);
        /// <summary>
        /// Any int is accepted. A negative event_type costs 10 bytes on the wire because
        /// TwosComplement does not zigzag-encode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int event_type
        {
            get { return _event_type; }
            set { _event_type = value; }
        }
        private float _box_size_x = default(float);
        /// <summary>
        /// FixedSize stores a float as 4 little-endian bytes after key (7 &lt;&lt; 3) | 5 = 61, so
        /// a non-zero box_size_x always takes 5 bytes. A value of 0f is left out.
        /// </summary>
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
        private float _box_pos_x = default(float);
        /// <summary>
        /// Tags 10 to 12 hold the box_pos triple. Each float is written only when it is non-zero,
        /// so a box at the origin adds no bytes.
        /// </summary>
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
        private float _orig_posi_x = default(float);
        /// <summary>
        /// From tag 16 onward the key needs two varint bytes. For example, tag 16 with wire type 5
        /// gives 133, which is encoded as 0x85 0x01.
        /// </summary>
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
        private float _target_x = default(float);
        /// <summary>
        /// Absent target values read back as 0f, so an encoded record can't tell an unset target
        /// apart from a target deliberately set to zero.
        /// </summary>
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
        private int _sorting_layer = default(int);
        /// <summary>
        /// Like the other optional ints, an absent sorting_layer reads back as 0. A record that
        /// stores 0 and one that omits the field are identical once decoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"sorting_layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sorting_layer
        {
            get { return _sorting_layer; }
            set { _sorting_layer = value; }
        }
        private float _pos_delay = default(float);
        /// <summary>
        /// pos_delay and pos_dura are plain floats. No range is enforced, so negative values or NaN
        /// are stored and serialized as given.
        /// </summary>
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
        private int _pos_type = default(int);
        /// <summary>
        /// Tags 22 and 23 pair pos_type with re_pos_type. The same type/re-type pattern repeats for
        /// the scale group at tags 32 and 33 and the rat group at tags 42 and 43.
        /// </summary>
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos_type
        {
            get { return _pos_type; }
            set { _pos_type = value; }
        }
        private int _re_pos_type = default(int);
        /// <summary>
        /// re_pos_type keeps its own tag, so data written before this member existed simply decodes
        /// it as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"re_pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_pos_type
        {
            get { return _re_pos_type; }
            set { _re_pos_type = value; }
        }
        private float _orig_scale_x = default(float);
        /// <summary>
        /// Tags 24 to 26 start the scale group, which mirrors the position group's layout: an orig
        /// triple, a target triple, a delay, a duration (scale_drua) and two type ints.
        /// </summary>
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
        /// <summary>
        /// The target_scale triple occupies tags 27 to 29. A zero component is left out and decodes
        /// as 0f, not 1f.
        /// </summary>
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
        /// <summary>
        /// The scale group's timing fields are floats at tags 30 and 31. Like the other float
        /// fields, they are read straight into their backing fields with no adjustment.
        /// </summary>
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"scale_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_delay
        {
            get { return _scale_delay; }
            set { _scale_delay = value; }
        }
        private float _scale_drua = default(float);
        /// <summary>
        /// The member keeps its spelling scale_drua both as a property and in its Name, and only
        /// tag 31 matters on the wire. Correcting the spelling would change generated schema text
        /// but not decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"scale_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_drua
        {
            get { return _scale_drua; }
            set { _scale_drua = value; }
        }
        private int _scale_type = default(int);
        /// <summary>
        /// Tag 32 carries scale_type, which uses the same varint default-skipping rule as every
        /// optional int here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int scale_type
        {
            get { return _scale_type; }
            set { _scale_type = value; }
        }
        private int _re_scale_type = default(int);
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"re_scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_scale_type
        {
            get { return _re_scale_type; }
            set { _re_scale_type = value; }
        }
        private float _orig_rat_x = default(float);
        /// <summary>
        /// The rat group at tags 34 to 43 repeats the scale group's layout member for member, with
        /// tags offset by 10.
        /// </summary>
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
        /// <summary>
        /// target_rat values decode as 0f when absent, so the target triple is 0,0,0 unless each
        /// component is written.
        /// </summary>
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
        /// <summary>
        /// rat_delay and rat_drua are stored without validation. With both absent, the record reads
        /// back with each of them 0f.
        /// </summary>
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"rat_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_delay
        {
            get { return _rat_delay; }
            set { _rat_delay = value; }
        }
        private float _rat_drua = default(float);
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"rat_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_drua
        {
            get { return _rat_drua; }
            set { _rat_drua = value; }
        }
        private int _rat_type = default(int);
        /// <summary>
        /// rat_type and re_rat_type close the contract at tag 43. Adding a member needs a new
        /// unused tag, and an existing tag must never be reused for a different meaning.
        /// </summary>
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }
        private int _re_rat_type = default(int);
        /// <summary>
        /// The final optional int follows the same rules as re_pos_type and re_scale_type: a value
        /// of 0 is never encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name = @"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_rat_type
        {
            get { return _re_rat_type; }
            set { _re_rat_type = value; }
        }
        /// <summary>
        /// This holds the fields that were read but match no declared tag, so re-serializing a
        /// record writes them back out. It stays null until protobuf-net first needs it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The explicit interface implementation passes the field by ref.
        /// Extensible.GetExtensionObject can then create and store the buffer on first use when
        /// createIfMissing is true, and return null without allocating when it is false.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// This wrapper lets a whole table be read or written as one message, since a bare list has no
    /// top-level message of its own.
    /// </summary>
    [Serializable, ProtoContract(Name = @"red_chapter3_info_ARRAY")]
    public class red_chapter3_info_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created with the object and the field is readonly. protobuf-net fills it
        /// through the getter by adding one element per decoded entry, not by replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<red_chapter3_info> _items = new global::System.Collections.Generic.List<red_chapter3_info>();
        /// <summary>
        /// Each record is a length-prefixed sub-message under tag 1, written in list order. An
        /// empty list writes nothing, and decoding such a message leaves items empty, never null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<red_chapter3_info> items
        {
            // There is no setter, so callers change contents through the returned list.
            // Deserializing into an existing instance appends to whatever items already holds.
            get { return _items; }
        }

        /// <summary>
        /// This is the wrapper's own store for undeclared fields, kept separate from the extension
        /// objects inside each record.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
