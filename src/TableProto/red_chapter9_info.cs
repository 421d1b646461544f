/*
 * Holds one table row as a protobuf-net message: an integer ID, two strings, and a long run of int
 * and float settings. The floats come in x/y/z triples, with delay, duration and type values for
 * each group. Each public property only wraps its private field, so whatever a caller sets is
 * exactly what gets serialized, with no validation or clamping. Field numbers 1 to 43 are the wire
 * identity of each value, so encoded data reads back correctly only while those numbers and their
 * data formats stay unchanged. Unknown fields found while reading are kept through the IExtensible
 * hook and written out again.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace TableProto
{
    /// <summary>
    /// The contract name is the message name protobuf-net uses for this type, for example when it
    /// generates a schema. Serializable also marks the class for the .NET runtime serializers,
    /// which work on the private fields rather than on these protobuf attributes.
    /// </summary>
    [Serializable, ProtoContract(Name="red_chapter9_info")]
    public class red_chapter9_info : IExtensible
    {
        /// <summary>
        /// ID is the only member marked IsRequired, so protobuf-net writes it even when it is 0. As
        /// field 1 with the varint wire type its key is the single byte (1 &lt;&lt; 3) | 0 = 8, and
        /// a value such as 150 takes two more bytes, so the whole field costs three.
        /// </summary>
        private int _ID;
        [ProtoMember(1, IsRequired=true, Name="ID", DataFormat=DataFormat.TwosComplement)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                this._ID = value;
            }
        }

        /// <summary>
        /// Strings start as empty rather than null, and DefaultValue("") makes protobuf-net skip an
        /// empty string, so a row with no path costs nothing on the wire and reads back as empty
        /// from the initializer; a null assigned here is likewise not written. Keep the initializer
        /// equal to the DefaultValue: otherwise a value equal to the DefaultValue is skipped on
        /// write and comes back as the initializer.
        /// </summary>
        private string _path = string.Empty;
        [DefaultValue("")]
        [ProtoMember(2, IsRequired=false, Name="path", DataFormat=DataFormat.Default)]
        public string path
        {
            get
            {
                return this._path;
            }
            set
            {
                this._path = value;
            }
        }

        private string _name = string.Empty;
        [DefaultValue("")]
        [ProtoMember(3, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
        public string name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        /// <summary>
        /// isPreLoad is a plain int rather than a bool, so any value is kept as is. Zero matches
        /// its DefaultValue and is left out, while a nonzero value such as 1 is written as key byte
        /// (4 &lt;&lt; 3) | 0 = 32 followed by one value byte.
        /// </summary>
        private int _isPreLoad = 0;
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired=false, Name="isPreLoad", DataFormat=DataFormat.TwosComplement)]
        public int isPreLoad
        {
            get
            {
                return this._isPreLoad;
            }
            set
            {
                this._isPreLoad = value;
            }
        }

        /// <summary>
        /// is_show and event_type follow the same rule: zero is omitted on write and restored from
        /// the initializer on read.
        /// </summary>
        private int _is_show = 0;
        [DefaultValue(0)]
        [ProtoMember(5, IsRequired=false, Name="is_show", DataFormat=DataFormat.TwosComplement)]
        public int is_show
        {
            get
            {
                return this._is_show;
            }
            set
            {
                this._is_show = value;
            }
        }

        private int _event_type = 0;
        [DefaultValue(0)]
        [ProtoMember(6, IsRequired=false, Name="event_type", DataFormat=DataFormat.TwosComplement)]
        public int event_type
        {
            get
            {
                return this._event_type;
            }
            set
            {
                this._event_type = value;
            }
        }

        /// <summary>
        /// Floats use FixedSize, the 32-bit wire type, so every nonzero value costs its key plus
        /// exactly four bytes, whatever its magnitude; box_size_x as field 7 has key (7 &lt;&lt; 3)
        /// | 5 = 61. Only a value equal to 0 is skipped, so after a round trip a size of 0 and an
        /// unset size cannot be told apart.
        /// </summary>
        private float _box_size_x = 0f;
        [DefaultValue(0f)]
        [ProtoMember(7, IsRequired=false, Name="box_size_x", DataFormat=DataFormat.FixedSize)]
        public float box_size_x
        {
            get
            {
                return this._box_size_x;
            }
            set
            {
                this._box_size_x = value;
            }
        }

        private float _box_size_y = 0f;
        [DefaultValue(0f)]
        [ProtoMember(8, IsRequired=false, Name="box_size_y", DataFormat=DataFormat.FixedSize)]
        public float box_size_y
        {
            get
            {
                return this._box_size_y;
            }
            set
            {
                this._box_size_y = value;
            }
        }

        private float _box_size_z = 0f;
        [DefaultValue(0f)]
        [ProtoMember(9, IsRequired=false, Name="box_size_z", DataFormat=DataFormat.FixedSize)]
        public float box_size_z
        {
            get
            {
                return this._box_size_z;
            }
            set
            {
                this._box_size_z = value;
            }
        }

        private float _box_pos_x = 0f;
        [DefaultValue(0f)]
        [ProtoMember(10, IsRequired=false, Name="box_pos_x", DataFormat=DataFormat.FixedSize)]
        public float box_pos_x
        {
            get
            {
                return this._box_pos_x;
            }
            set
            {
                this._box_pos_x = value;
            }
        }

        private float _box_pos_y = 0f;
        [DefaultValue(0f)]
        [ProtoMember(11, IsRequired=false, Name="box_pos_y", DataFormat=DataFormat.FixedSize)]
        public float box_pos_y
        {
            get
            {
                return this._box_pos_y;
            }
            set
            {
                this._box_pos_y = value;
            }
        }

        private float _box_pos_z = 0f;
        [DefaultValue(0f)]
        [ProtoMember(12, IsRequired=false, Name="box_pos_z", DataFormat=DataFormat.FixedSize)]
        public float box_pos_z
        {
            get
            {
                return this._box_pos_z;
            }
            set
            {
                this._box_pos_z = value;
            }
        }

        private float _orig_posi_x = 0f;
        [DefaultValue(0f)]
        [ProtoMember(13, IsRequired=false, Name="orig_posi_x", DataFormat=DataFormat.FixedSize)]
        public float orig_posi_x
        {
            get
            {
                return this._orig_posi_x;
            }
            set
            {
                this._orig_posi_x = value;
            }
        }

        private float _orig_posi_y = 0f;
        [DefaultValue(0f)]
        [ProtoMember(14, IsRequired=false, Name="orig_posi_y", DataFormat=DataFormat.FixedSize)]
        public float orig_posi_y
        {
            get
            {
                return this._orig_posi_y;
            }
            set
            {
                this._orig_posi_y = value;
            }
        }

        private float _orig_posi_z = 0f;
        [DefaultValue(0f)]
        [ProtoMember(15, IsRequired=false, Name="orig_posi_z", DataFormat=DataFormat.FixedSize)]
        public float orig_posi_z
        {
            get
            {
                return this._orig_posi_z;
            }
            set
            {
                this._orig_posi_z = value;
            }
        }

        /// <summary>
        /// Field 16 is the first whose key no longer fits in one byte. (16 &lt;&lt; 3) | 5 = 133
        /// exceeds 127, so this and every later member spend two bytes on the key, while fields up
        /// to 15, such as orig_posi_z at 125, spend one.
        /// </summary>
        private float _target_x = 0f;
        [DefaultValue(0f)]
        [ProtoMember(16, IsRequired=false, Name="target_x", DataFormat=DataFormat.FixedSize)]
        public float target_x
        {
            get
            {
                return this._target_x;
            }
            set
            {
                this._target_x = value;
            }
        }

        private float _target_y = 0f;
        [DefaultValue(0f)]
        [ProtoMember(17, IsRequired=false, Name="target_y", DataFormat=DataFormat.FixedSize)]
        public float target_y
        {
            get
            {
                return this._target_y;
            }
            set
            {
                this._target_y = value;
            }
        }

        private float _target_z = 0f;
        [DefaultValue(0f)]
        [ProtoMember(18, IsRequired=false, Name="target_z", DataFormat=DataFormat.FixedSize)]
        public float target_z
        {
            get
            {
                return this._target_z;
            }
            set
            {
                this._target_z = value;
            }
        }

        /// <summary>
        /// sorting_layer uses TwosComplement, which is a plain varint. A small positive layer like
        /// 3 takes one byte, but a negative value is sign-extended to 64 bits and takes ten bytes.
        /// Its two-byte key, (19 &lt;&lt; 3) | 0 = 152, comes on top of either.
        /// </summary>
        private int _sorting_layer = 0;
        [DefaultValue(0)]
        [ProtoMember(19, IsRequired=false, Name="sorting_layer", DataFormat=DataFormat.TwosComplement)]
        public int sorting_layer
        {
            get
            {
                return this._sorting_layer;
            }
            set
            {
                this._sorting_layer = value;
            }
        }

        /// <summary>
        /// pos_delay and pos_dura are stored exactly as given; nothing here keeps them non-negative
        /// or relates one to the other.
        /// </summary>
        private float _pos_delay = 0f;
        [DefaultValue(0f)]
        [ProtoMember(20, IsRequired=false, Name="pos_delay", DataFormat=DataFormat.FixedSize)]
        public float pos_delay
        {
            get
            {
                return this._pos_delay;
            }
            set
            {
                this._pos_delay = value;
            }
        }

        private float _pos_dura = 0f;
        [DefaultValue(0f)]
        [ProtoMember(21, IsRequired=false, Name="pos_dura", DataFormat=DataFormat.FixedSize)]
        public float pos_dura
        {
            get
            {
                return this._pos_dura;
            }
            set
            {
                this._pos_dura = value;
            }
        }

        /// <summary>
        /// pos_type and re_pos_type are free integers; this class defines no enum or range for
        /// them, so any int read from data is accepted unchanged.
        /// </summary>
        private int _pos_type = 0;
        [DefaultValue(0)]
        [ProtoMember(22, IsRequired=false, Name="pos_type", DataFormat=DataFormat.TwosComplement)]
        public int pos_type
        {
            get
            {
                return this._pos_type;
            }
            set
            {
                this._pos_type = value;
            }
        }

        private int _re_pos_type = 0;
        [DefaultValue(0)]
        [ProtoMember(23, IsRequired=false, Name="re_pos_type", DataFormat=DataFormat.TwosComplement)]
        public int re_pos_type
        {
            get
            {
                return this._re_pos_type;
            }
            set
            {
                this._re_pos_type = value;
            }
        }

        /// <summary>
        /// The scale floats also default to 0 rather than 1, so a scale left out of the data reads
        /// back as 0 on every axis, not as an identity scale.
        /// </summary>
        private float _orig_scale_x = 0f;
        [DefaultValue(0f)]
        [ProtoMember(24, IsRequired=false, Name="orig_scale_x", DataFormat=DataFormat.FixedSize)]
        public float orig_scale_x
        {
            get
            {
                return this._orig_scale_x;
            }
            set
            {
                this._orig_scale_x = value;
            }
        }

        private float _orig_scale_y = 0f;
        [DefaultValue(0f)]
        [ProtoMember(25, IsRequired=false, Name="orig_scale_y", DataFormat=DataFormat.FixedSize)]
        public float orig_scale_y
        {
            get
            {
                return this._orig_scale_y;
            }
            set
            {
                this._orig_scale_y = value;
            }
        }

        private float _orig_scale_z = 0f;
        [DefaultValue(0f)]
        [ProtoMember(26, IsRequired=false, Name="orig_scale_z", DataFormat=DataFormat.FixedSize)]
        public float orig_scale_z
        {
            get
            {
                return this._orig_scale_z;
            }
            set
            {
                this._orig_scale_z = value;
            }
        }

        private float _target_scale_x = 0f;
        [DefaultValue(0f)]
        [ProtoMember(27, IsRequired=false, Name="target_scale_x", DataFormat=DataFormat.FixedSize)]
        public float target_scale_x
        {
            get
            {
                return this._target_scale_x;
            }
            set
            {
                this._target_scale_x = value;
            }
        }

        private float _target_scale_y = 0f;
        [DefaultValue(0f)]
        [ProtoMember(28, IsRequired=false, Name="target_scale_y", DataFormat=DataFormat.FixedSize)]
        public float target_scale_y
        {
            get
            {
                return this._target_scale_y;
            }
            set
            {
                this._target_scale_y = value;
            }
        }

        private float _target_scale_z = 0f;
        [DefaultValue(0f)]
        [ProtoMember(29, IsRequired=false, Name="target_scale_z", DataFormat=DataFormat.FixedSize)]
        public float target_scale_z
        {
            get
            {
                return this._target_scale_z;
            }
            set
            {
                this._target_scale_z = value;
            }
        }

        private float _scale_delay = 0f;
        [DefaultValue(0f)]
        [ProtoMember(30, IsRequired=false, Name="scale_delay", DataFormat=DataFormat.FixedSize)]
        public float scale_delay
        {
            get
            {
                return this._scale_delay;
            }
            set
            {
                this._scale_delay = value;
            }
        }

        /// <summary>
        /// scale_drua keeps this spelling in both the property and the contract Name. Renaming the
        /// property alone leaves the schema name unchanged, and the binary data depends only on
        /// field number 31.
        /// </summary>
        private float _scale_drua = 0f;
        [DefaultValue(0f)]
        [ProtoMember(31, IsRequired=false, Name="scale_drua", DataFormat=DataFormat.FixedSize)]
        public float scale_drua
        {
            get
            {
                return this._scale_drua;
            }
            set
            {
                this._scale_drua = value;
            }
        }

        private int _scale_type = 0;
        [DefaultValue(0)]
        [ProtoMember(32, IsRequired=false, Name="scale_type", DataFormat=DataFormat.TwosComplement)]
        public int scale_type
        {
            get
            {
                return this._scale_type;
            }
            set
            {
                this._scale_type = value;
            }
        }

        private int _re_scale_type = 0;
        [DefaultValue(0)]
        [ProtoMember(33, IsRequired=false, Name="re_scale_type", DataFormat=DataFormat.TwosComplement)]
        public int re_scale_type
        {
            get
            {
                return this._re_scale_type;
            }
            set
            {
                this._re_scale_type = value;
            }
        }

        /// <summary>
        /// The orig_rat, target_rat, rat_delay, rat_drua, rat_type and re_rat_type members repeat
        /// the scale group's layout at fields 34 to 43, with the same zero defaults and encodings.
        /// </summary>
        private float _orig_rat_x = 0f;
        [DefaultValue(0f)]
        [ProtoMember(34, IsRequired=false, Name="orig_rat_x", DataFormat=DataFormat.FixedSize)]
        public float orig_rat_x
        {
            get
            {
                return this._orig_rat_x;
            }
            set
            {
                this._orig_rat_x = value;
            }
        }

        private float _orig_rat_y = 0f;
        [DefaultValue(0f)]
        [ProtoMember(35, IsRequired=false, Name="orig_rat_y", DataFormat=DataFormat.FixedSize)]
        public float orig_rat_y
        {
            get
            {
                return this._orig_rat_y;
            }
            set
            {
                this._orig_rat_y = value;
            }
        }

        private float _orig_rat_z = 0f;
        [DefaultValue(0f)]
        [ProtoMember(36, IsRequired=false, Name="orig_rat_z", DataFormat=DataFormat.FixedSize)]
        public float orig_rat_z
        {
            get
            {
                return this._orig_rat_z;
            }
            set
            {
                this._orig_rat_z = value;
            }
        }

        private float _target_rat_x = 0f;
        [DefaultValue(0f)]
        [ProtoMember(37, IsRequired=false, Name="target_rat_x", DataFormat=DataFormat.FixedSize)]
        public float target_rat_x
        {
            get
            {
                return this._target_rat_x;
            }
            set
            {
                this._target_rat_x = value;
            }
        }

        private float _target_rat_y = 0f;
        [DefaultValue(0f)]
        [ProtoMember(38, IsRequired=false, Name="target_rat_y", DataFormat=DataFormat.FixedSize)]
        public float target_rat_y
        {
            get
            {
                return this._target_rat_y;
            }
            set
            {
                this._target_rat_y = value;
            }
        }

        private float _target_rat_z = 0f;
        [DefaultValue(0f)]
        [ProtoMember(39, IsRequired=false, Name="target_rat_z", DataFormat=DataFormat.FixedSize)]
        public float target_rat_z
        {
            get
            {
                return this._target_rat_z;
            }
            set
            {
                this._target_rat_z = value;
            }
        }

        private float _rat_delay = 0f;
        [DefaultValue(0f)]
        [ProtoMember(40, IsRequired=false, Name="rat_delay", DataFormat=DataFormat.FixedSize)]
        public float rat_delay
        {
            get
            {
                return this._rat_delay;
            }
            set
            {
                this._rat_delay = value;
            }
        }

        private float _rat_drua = 0f;
        [DefaultValue(0f)]
        [ProtoMember(41, IsRequired=false, Name="rat_drua", DataFormat=DataFormat.FixedSize)]
        public float rat_drua
        {
            get
            {
                return this._rat_drua;
            }
            set
            {
                this._rat_drua = value;
            }
        }

        private int _rat_type = 0;
        [DefaultValue(0)]
        [ProtoMember(42, IsRequired=false, Name="rat_type", DataFormat=DataFormat.TwosComplement)]
        public int rat_type
        {
            get
            {
                return this._rat_type;
            }
            set
            {
                this._rat_type = value;
            }
        }

        /// <summary>
        /// re_rat_type, field 43, is the highest number in use. A new member needs a number not
        /// used here, such as 44, so that older data without it still reads back with that member
        /// at its default.
        /// </summary>
        private int _re_rat_type = 0;
        [DefaultValue(0)]
        [ProtoMember(43, IsRequired=false, Name="re_rat_type", DataFormat=DataFormat.TwosComplement)]
        public int re_rat_type
        {
            get
            {
                return this._re_rat_type;
            }
            set
            {
                this._re_rat_type = value;
            }
        }

        /// <summary>
        /// Holds fields read from the data whose numbers this class does not declare; it stays null
        /// until protobuf-net needs to store one.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// This explicit implementation is reachable only through an IExtensible reference.
        /// Extensible.GetExtensionObject returns the stored object, or creates one and stores it
        /// through the ref when createIfMissing is true and none exists, and otherwise returns
        /// null. This is what lets unknown fields survive a read followed by a write.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
