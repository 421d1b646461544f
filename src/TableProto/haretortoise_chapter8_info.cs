/*
 * Defines a protobuf-net data contract for one table row, made of an integer ID, two strings and a
 * long run of int and float fields, plus a wrapper message that holds a list of such rows. A
 * reader decodes a binary buffer into haretortoise_chapter8_info_ARRAY, whose items list is filled
 * with one haretortoise_chapter8_info per encoded element, and callers then read the properties.
 * Every property is a plain get/set over a private backing field with no validation, so the values
 * come straight from the data. Both classes keep any field numbers they do not declare in an
 * extension object, so those fields survive a decode and re-encode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TableProto
{
    ///<summary>
    ///haretortoise_chapter8_info
    ///</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"haretortoise_chapter8_info")]
    public class haretortoise_chapter8_info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing field for ID; it starts at 0 and is written on every serialization because the
        /// member is marked required.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Field 1 with TwosComplement is a plain varint whose tag byte is (1 &lt;&lt; 3) | 0 =
        /// 0x08; a negative ID such as -1 is sign-extended to 64 bits and costs ten bytes, while
        /// small positive IDs fit in one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            // Returns whatever was last decoded or assigned; nothing checks uniqueness of IDs
            // within an items list, so duplicates are kept as separate rows.
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Initialized to string.Empty to match the DefaultValue below, so a row whose path was
        /// omitted on the wire reads back as "" rather than null.
        /// </summary>
        private string _path = string.Empty;
        /// <summary>
        /// Strings use length-prefixed wire type 2, giving tag (2 &lt;&lt; 3) | 2 = 0x12; because a
        /// value equal to the declared default "" is not written, an empty path and an absent path
        /// encode identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }
        /// <summary>
        /// Same pattern as path: the initializer and the DefaultValue attribute must stay equal,
        /// otherwise an omitted name would decode to a different value than the one serialized.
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
        /// Int backing field defaulting to 0; a value of 0 is skipped when writing, so it is
        /// indistinguishable from a missing field on read.
        /// </summary>
        private int _isPreLoad;
        /// <summary>
        /// Field 4 varint, tag (4 &lt;&lt; 3) | 0 = 0x20; the setter accepts any int, so the
        /// meaning of particular values is left entirely to callers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }
        /// <summary>
        /// Defaults to 0 and follows the same omit-when-zero rule as isPreLoad.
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
        /// Defaults to 0; no range is enforced here, so an unexpected number from the data passes
        /// through unchanged.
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
        /// First of the float members; each float starts at 0f and is omitted when it still equals
        /// 0f.
        /// </summary>
        private float _box_size_x;
        /// <summary>
        /// FixedSize floats use wire type 5 and always take four bytes; for field 7 the tag is (7
        /// &lt;&lt; 3) | 5 = 61 = 0x3D, so a non-zero box_size_x costs five bytes in total.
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
        /// <summary>
        /// box_pos_x, box_pos_y and box_pos_z (fields 10 to 12) use the same four-byte float
        /// encoding as the box_size members.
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
        /// Field 13 still has a one-byte tag, (13 &lt;&lt; 3) | 5 = 109; the single-byte range ends
        /// at field 15, whose tag is 125.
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
        /// From field 16 onward tags need two varint bytes: (16 &lt;&lt; 3) | 5 = 133, which
        /// encodes as 0x85 0x01, so each non-zero float from here on costs six bytes.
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
        /// Int defaulting to 0 and encoded as a varint with a two-byte tag, (19 &lt;&lt; 3) | 0 =
        /// 152 = 0x98 0x01.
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
        /// Float read as-is; nothing here rejects negative or NaN values, so callers receive
        /// exactly what was encoded.
        /// </summary>
        private float _pos_delay;
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"pos_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_delay
        {
            get { return _pos_delay; }
            set { _pos_delay = value; }
        }
        /// <summary>
        /// Like pos_delay, an unchecked float defaulting to 0f; a zero value is not written to the
        /// stream.
        /// </summary>
        private float _pos_dura;
        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"pos_dura", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pos_dura
        {
            get { return _pos_dura; }
            set { _pos_dura = value; }
        }
        /// <summary>
        /// Int defaulting to 0; each int member in this class shares the varint encoding and the
        /// omit-when-zero rule.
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
        /// Separate int from pos_type with its own field number 23, so the two can be set
        /// independently.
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
        /// orig_scale_x, orig_scale_y and orig_scale_z (fields 24 to 26) default to 0f like every
        /// other float here, not to 1f, so a row that omits them reads back with zero components.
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
        /// target_scale members occupy fields 27 to 29 and share the same zero default.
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
        /// Float defaulting to 0f, encoded at field 30 with tag (30 &lt;&lt; 3) | 5 = 245 = 0xF5
        /// 0x01.
        /// </summary>
        private float _scale_delay;
        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"scale_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float scale_delay
        {
            get { return _scale_delay; }
            set { _scale_delay = value; }
        }
        /// <summary>
        /// The wire name is spelled scale_drua in both the property and the ProtoMember Name, so
        /// the spelling must be kept as is to stay aligned with anything that matches by name.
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
        /// Int at field 32, varint tag (32 &lt;&lt; 3) | 0 = 256, which encodes as 0x80 0x02.
        /// </summary>
        private int _scale_type;
        [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name = @"scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int scale_type
        {
            get { return _scale_type; }
            set { _scale_type = value; }
        }
        /// <summary>
        /// Int at field 33 defaulting to 0, independent of scale_type.
        /// </summary>
        private int _re_scale_type;
        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"re_scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int re_scale_type
        {
            get { return _re_scale_type; }
            set { _re_scale_type = value; }
        }
        /// <summary>
        /// orig_rat_x, orig_rat_y and orig_rat_z occupy fields 34 to 36 and, like the other
        /// vector-style triples, are three separate floats rather than one structure.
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
        /// target_rat members at fields 37 to 39 follow the same encoding and 0f default.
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
        /// Float at field 40 with a two-byte tag, (40 &lt;&lt; 3) | 5 = 325 = 0xC5 0x02.
        /// </summary>
        private float _rat_delay;
        [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name = @"rat_delay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_delay
        {
            get { return _rat_delay; }
            set { _rat_delay = value; }
        }
        /// <summary>
        /// Spelled rat_drua in both the property and its wire name, matching scale_drua; renaming
        /// either breaks the match by name.
        /// </summary>
        private float _rat_drua;
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"rat_drua", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float rat_drua
        {
            get { return _rat_drua; }
            set { _rat_drua = value; }
        }
        /// <summary>
        /// Int at field 42 defaulting to 0.
        /// </summary>
        private int _rat_type;
        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rat_type
        {
            get { return _rat_type; }
            set { _rat_type = value; }
        }
        /// <summary>
        /// Last declared member, field 43; any higher field number in the input ends up in the
        /// extension object instead.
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
        /// Holds unknown fields seen during decoding; it stays null until protobuf-net asks for it
        /// with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through IExtensible; it
        /// delegates to Extensible.GetExtensionObject, which creates the store on demand and
        /// returns the existing one afterwards.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    ///<summary>
    ///数组
    ///</summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"haretortoise_chapter8_info_ARRAY")]
    public class haretortoise_chapter8_info_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once and the field is readonly, so items is never null; an empty
        /// array encodes to zero bytes and decodes back to an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<haretortoise_chapter8_info> _items = new global::System.Collections.Generic.List<haretortoise_chapter8_info>();
        /// <summary>
        /// Each row is written as a separate length-prefixed sub-message under tag (1 &lt;&lt; 3) |
        /// 2 = 0x0A, one entry per list element in list order.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<haretortoise_chapter8_info> items
        {
            // There is no setter, so protobuf-net fills this list with Add during decoding;
            // decoding into an instance that already has rows appends to them rather than
            // replacing them.
            get { return _items; }
        }

        /// <summary>
        /// Same unknown-field store as in the row class, kept separately for the wrapper message.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Delegates to Extensible.GetExtensionObject exactly as the row class does, so fields
        /// other than 1 at the wrapper level are preserved across a re-encode.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
