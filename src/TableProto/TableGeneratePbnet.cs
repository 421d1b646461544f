/*
 * Defines protobuf-net data contracts for four record types, each paired with a wrapper whose
 * single repeated field holds a list of them. Each record maps its properties to fixed tag
 * numbers. It has an ID marked required, then optional strings, ints and floats. Each optional
 * member's DefaultValue matches its field initializer, so values left at their defaults are
 * omitted when written and come back unchanged when read. The wrapper classes put their items
 * under tag 1, so a whole set of records travels as one message. Every class implements
 * IExtensible through a lazily created extension object, and all encoding and decoding is done by
 * the protobuf-net serializer.
 */
namespace TableProto
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ProtoBuf;

    /// <summary>
    /// Record with an unsigned ID, three strings and two groups of three floats. The contract and
    /// member Name strings label the schema, while the bytes on the wire carry only the tag
    /// numbers.
    /// </summary>
    [Serializable, ProtoContract(Name="actor_info")]
    public class actor_info : IExtensible
    {
        /// <summary>
        /// Has no initializer, so a new instance starts at 0. Because the member is required, that
        /// 0 is still written.
        /// </summary>
        private uint _ID;
        /// <summary>
        /// The string fields start as string.Empty to match DefaultValue(""). An instance that
        /// never sets them serializes without them and deserializes back to empty strings, not
        /// null.
        /// </summary>
        private string _name = string.Empty;
        private string _path = string.Empty;
        private string _anima = string.Empty;
        /// <summary>
        /// The six floats start at 0 to match their DefaultValue. A value of exactly 0 is left off
        /// the wire and a reader gets 0 either way, so an absent field and an explicit zero cannot
        /// be told apart.
        /// </summary>
        private float _position_X;
        private float _position_Y;
        private float _position_Z;
        private float _rotation_X;
        private float _rotation_Y;
        private float _rotation_Z;
        /// <summary>
        /// Storage for fields the contract does not declare. It stays null until protobuf-net asks
        /// for it with createIfMissing set.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Tag 1 is required, so it is written even when ID is 0. For a uint, TwosComplement is the
        /// plain varint encoding: an ID below 128 takes one byte, and 300 takes two.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="ID", DataFormat=DataFormat.TwosComplement)]
        public uint ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        /// <summary>
        /// Tags 2 to 4 are optional length-delimited strings. DataFormat.Default is the normal
        /// encoding for strings.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        [ProtoMember(3, IsRequired=false, Name="path", DataFormat=DataFormat.Default), DefaultValue("")]
        public string path
        {
            get { return this._path; }
            set { this._path = value; }
        }

        [ProtoMember(4, IsRequired=false, Name="anima", DataFormat=DataFormat.Default), DefaultValue("")]
        public string anima
        {
            get { return this._anima; }
            set { this._anima = value; }
        }

        /// <summary>
        /// FixedSize stores each float as four bytes whatever its value. The position and rotation
        /// floats take tags 5 to 10 in declaration order.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="position_X", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float position_X
        {
            get { return this._position_X; }
            set { this._position_X = value; }
        }

        [ProtoMember(6, IsRequired=false, Name="position_Y", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float position_Y
        {
            get { return this._position_Y; }
            set { this._position_Y = value; }
        }

        [ProtoMember(7, IsRequired=false, Name="position_Z", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float position_Z
        {
            get { return this._position_Z; }
            set { this._position_Z = value; }
        }

        [ProtoMember(8, IsRequired=false, Name="rotation_X", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float rotation_X
        {
            get { return this._rotation_X; }
            set { this._rotation_X = value; }
        }

        [ProtoMember(9, IsRequired=false, Name="rotation_Y", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float rotation_Y
        {
            get { return this._rotation_Y; }
            set { this._rotation_Y = value; }
        }

        [ProtoMember(10, IsRequired=false, Name="rotation_Z", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float rotation_Z
        {
            get { return this._rotation_Z; }
            set { this._rotation_Z = value; }
        }

        /// <summary>
        /// Explicit interface implementation, so the method is reachable only through an
        /// IExtensible reference, which is how protobuf-net calls it.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            // The ref argument lets the helper create the extension object and store it in this
            // instance's field when createIfMissing is true. With false, it returns the current
            // field, which may be null.
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper whose only serialized member is the list of actor_info records, so a whole set of
    /// them can be read or written as one message.
    /// </summary>
    [Serializable, ProtoContract(Name="actor_info_ARRAY")]
    public class actor_info_ARRAY : IExtensible
    {
        /// <summary>
        /// The list is created once and marked readonly, so it is never null and the property has
        /// no setter. Callers and the deserializer both add to this same list instance.
        /// </summary>
        private readonly List<actor_info> _items = new List<actor_info>();
        private IExtension extensionObject;

        /// <summary>
        /// Repeated field with tag 1 and no packing. Each element is written in list order as its
        /// own length-prefixed sub-message, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(1, Name="items", DataFormat=DataFormat.Default)]
        public List<actor_info> items
        {
            get { return this._items; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Starts like actor_info, with a required unsigned ID at tag 1, followed by three optional
    /// strings at tags 2 to 4.
    /// </summary>
    [Serializable, ProtoContract(Name="atlas_info")]
    public class atlas_info : IExtensible
    {
        /// <summary>
        /// Starts at 0 and is always written because tag 1 is required.
        /// </summary>
        private uint _ID;
        private string _sceneName = string.Empty;
        private string _path = string.Empty;
        private string _name = string.Empty;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="ID", DataFormat=DataFormat.TwosComplement)]
        public uint ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        /// <summary>
        /// Tag numbers belong to each contract: name is tag 4 here but tag 2 in actor_info.
        /// Matching property names across types say nothing about matching tags.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="sceneName", DataFormat=DataFormat.Default), DefaultValue("")]
        public string sceneName
        {
            get { return this._sceneName; }
            set { this._sceneName = value; }
        }

        [ProtoMember(3, IsRequired=false, Name="path", DataFormat=DataFormat.Default), DefaultValue("")]
        public string path
        {
            get { return this._path; }
            set { this._path = value; }
        }

        [ProtoMember(4, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper holding atlas_info records under tag 1, built the same way as actor_info_ARRAY.
    /// </summary>
    [Serializable, ProtoContract(Name="atlas_info_ARRAY")]
    public class atlas_info_ARRAY : IExtensible
    {
        /// <summary>
        /// Readonly and never null, so an instance is reused by clearing or editing this list
        /// rather than assigning a new one.
        /// </summary>
        private readonly List<atlas_info> _items = new List<atlas_info>();
        private IExtension extensionObject;

        [ProtoMember(1, Name="items", DataFormat=DataFormat.Default)]
        public List<atlas_info> items
        {
            get { return this._items; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Switches the ID to a signed int and adds a repeated integer member. The strings follow the
    /// same empty-string default rule as the other records.
    /// </summary>
    [Serializable, ProtoContract(Name="chapter_info")]
    public class chapter_info : IExtensible
    {
        /// <summary>
        /// With TwosComplement a negative value is not zigzag-encoded. For example, -1 takes ten
        /// bytes on the wire, while 0 to 127 take one.
        /// </summary>
        private int _ID;
        private string _material = string.Empty;
        private string _path = string.Empty;
        private string _name = string.Empty;
        private string _scene = string.Empty;
        /// <summary>
        /// Initialized once and readonly like the wrapper lists, so sprite is never null and is
        /// filled in place when deserialized.
        /// </summary>
        private readonly List<int> _sprite = new List<int>();
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired=true, Name="ID", DataFormat=DataFormat.TwosComplement)]
        public int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        [ProtoMember(2, IsRequired=false, Name="material", DataFormat=DataFormat.Default), DefaultValue("")]
        public string material
        {
            get { return this._material; }
            set { this._material = value; }
        }

        [ProtoMember(3, IsRequired=false, Name="path", DataFormat=DataFormat.Default), DefaultValue("")]
        public string path
        {
            get { return this._path; }
            set { this._path = value; }
        }

        [ProtoMember(4, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        [ProtoMember(5, IsRequired=false, Name="scene", DataFormat=DataFormat.Default), DefaultValue("")]
        public string scene
        {
            get { return this._scene; }
            set { this._scene = value; }
        }

        /// <summary>
        /// Not packed: each int is written as a separate tag-6 varint. A list of [3, 3, 7] yields
        /// three entries, keeping duplicates and order. An empty list emits no bytes, and no
        /// DefaultValue applies to it.
        /// </summary>
        [ProtoMember(6, Name="sprite", DataFormat=DataFormat.TwosComplement)]
        public List<int> sprite
        {
            get { return this._sprite; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper for chapter_info records. Its items list behaves as in actor_info_ARRAY.
    /// </summary>
    [Serializable, ProtoContract(Name="chapter_info_ARRAY")]
    public class chapter_info_ARRAY : IExtensible
    {
        private readonly List<chapter_info> _items = new List<chapter_info>();
        private IExtension extensionObject;

        /// <summary>
        /// Tag 1 again, since tags are numbered per contract and do not clash with chapter_info's
        /// own tag 1.
        /// </summary>
        [ProtoMember(1, Name="items", DataFormat=DataFormat.Default)]
        public List<chapter_info> items
        {
            get { return this._items; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Flat record of 43 tagged members: an ID, two strings and three ints, then floats and ints in
    /// groups sharing the prefixes box, orig/target, scale and rat. Vector parts are always in x,
    /// y, z order.
    /// </summary>
    [Serializable, ProtoContract(Name="haretortoise_chapter_info")]
    public class haretortoise_chapter_info : IExtensible
    {
        /// <summary>
        /// Fields are declared in the same order as their tags, 1 through 43. The next unused tag
        /// is therefore 44.
        /// </summary>
        private int _ID;
        private string _path = string.Empty;
        private string _name = string.Empty;
        /// <summary>
        /// isPreLoad, is_show and event_type are plain ints defaulting to 0. The code places no
        /// range on them, so any int round-trips, and 0 is omitted when written.
        /// </summary>
        private int _isPreLoad;
        private int _is_show;
        private int _event_type;
        private float _box_size_x;
        private float _box_size_y;
        private float _box_size_z;
        private float _box_pos_x;
        private float _box_pos_y;
        private float _box_pos_z;
        private float _orig_posi_x;
        private float _orig_posi_y;
        private float _orig_posi_z;
        private float _target_x;
        private float _target_y;
        private float _target_z;
        private int _sorting_layer;
        private float _pos_delay;
        private float _pos_dura;
        private int _pos_type;
        private int _re_pos_type;
        private float _orig_scale_x;
        private float _orig_scale_y;
        private float _orig_scale_z;
        private float _target_scale_x;
        private float _target_scale_y;
        private float _target_scale_z;
        private float _scale_delay;
        private float _scale_drua;
        private int _scale_type;
        private int _re_scale_type;
        private float _orig_rat_x;
        private float _orig_rat_y;
        private float _orig_rat_z;
        private float _target_rat_x;
        private float _target_rat_y;
        private float _target_rat_z;
        private float _rat_delay;
        private float _rat_drua;
        private int _rat_type;
        private int _re_rat_type;
        private IExtension extensionObject;

        /// <summary>
        /// Required tag 1 as in the other records, but signed like chapter_info.ID.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="ID", DataFormat=DataFormat.TwosComplement)]
        public int ID
        {
            get { return this._ID; }
            set { this._ID = value; }
        }

        [ProtoMember(2, IsRequired=false, Name="path", DataFormat=DataFormat.Default), DefaultValue("")]
        public string path
        {
            get { return this._path; }
            set { this._path = value; }
        }

        [ProtoMember(3, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        [ProtoMember(4, IsRequired=false, Name="isPreLoad", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int isPreLoad
        {
            get { return this._isPreLoad; }
            set { this._isPreLoad = value; }
        }

        [ProtoMember(5, IsRequired=false, Name="is_show", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int is_show
        {
            get { return this._is_show; }
            set { this._is_show = value; }
        }

        [ProtoMember(6, IsRequired=false, Name="event_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int event_type
        {
            get { return this._event_type; }
            set { this._event_type = value; }
        }

        /// <summary>
        /// The box size and box position floats use tags 7 to 12, three per vector.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="box_size_x", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float box_size_x
        {
            get { return this._box_size_x; }
            set { this._box_size_x = value; }
        }

        [ProtoMember(8, IsRequired=false, Name="box_size_y", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float box_size_y
        {
            get { return this._box_size_y; }
            set { this._box_size_y = value; }
        }

        [ProtoMember(9, IsRequired=false, Name="box_size_z", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float box_size_z
        {
            get { return this._box_size_z; }
            set { this._box_size_z = value; }
        }

        [ProtoMember(10, IsRequired=false, Name="box_pos_x", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float box_pos_x
        {
            get { return this._box_pos_x; }
            set { this._box_pos_x = value; }
        }

        [ProtoMember(11, IsRequired=false, Name="box_pos_y", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float box_pos_y
        {
            get { return this._box_pos_y; }
            set { this._box_pos_y = value; }
        }

        [ProtoMember(12, IsRequired=false, Name="box_pos_z", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float box_pos_z
        {
            get { return this._box_pos_z; }
            set { this._box_pos_z = value; }
        }

        [ProtoMember(13, IsRequired=false, Name="orig_posi_x", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float orig_posi_x
        {
            get { return this._orig_posi_x; }
            set { this._orig_posi_x = value; }
        }

        [ProtoMember(14, IsRequired=false, Name="orig_posi_y", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float orig_posi_y
        {
            get { return this._orig_posi_y; }
            set { this._orig_posi_y = value; }
        }

        [ProtoMember(15, IsRequired=false, Name="orig_posi_z", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float orig_posi_z
        {
            get { return this._orig_posi_z; }
            set { this._orig_posi_z = value; }
        }

        /// <summary>
        /// From here the tags mix hex and decimal literals but still rise by one: 0x10 is 16, 0x13
        /// is 19, and the next is written as 20. Data written earlier can only be read while each
        /// of these numbers stays unchanged.
        /// </summary>
        [ProtoMember(0x10, IsRequired=false, Name="target_x", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float target_x
        {
            get { return this._target_x; }
            set { this._target_x = value; }
        }

        [ProtoMember(0x11, IsRequired=false, Name="target_y", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float target_y
        {
            get { return this._target_y; }
            set { this._target_y = value; }
        }

        [ProtoMember(0x12, IsRequired=false, Name="target_z", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float target_z
        {
            get { return this._target_z; }
            set { this._target_z = value; }
        }

        /// <summary>
        /// Tag 19 sits between the target floats and the pos values. As an int with TwosComplement,
        /// a negative sorting_layer costs ten bytes.
        /// </summary>
        [ProtoMember(0x13, IsRequired=false, Name="sorting_layer", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int sorting_layer
        {
            get { return this._sorting_layer; }
            set { this._sorting_layer = value; }
        }

        /// <summary>
        /// pos_delay, pos_dura, pos_type and re_pos_type take tags 20 to 23. The scale and rat
        /// groups below repeat this delay, dura/drua, type and re_ type pattern.
        /// </summary>
        [ProtoMember(20, IsRequired=false, Name="pos_delay", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float pos_delay
        {
            get { return this._pos_delay; }
            set { this._pos_delay = value; }
        }

        [ProtoMember(0x15, IsRequired=false, Name="pos_dura", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float pos_dura
        {
            get { return this._pos_dura; }
            set { this._pos_dura = value; }
        }

        [ProtoMember(0x16, IsRequired=false, Name="pos_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int pos_type
        {
            get { return this._pos_type; }
            set { this._pos_type = value; }
        }

        [ProtoMember(0x17, IsRequired=false, Name="re_pos_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int re_pos_type
        {
            get { return this._re_pos_type; }
            set { this._re_pos_type = value; }
        }

        [ProtoMember(0x18, IsRequired=false, Name="orig_scale_x", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float orig_scale_x
        {
            get { return this._orig_scale_x; }
            set { this._orig_scale_x = value; }
        }

        [ProtoMember(0x19, IsRequired=false, Name="orig_scale_y", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float orig_scale_y
        {
            get { return this._orig_scale_y; }
            set { this._orig_scale_y = value; }
        }

        [ProtoMember(0x1a, IsRequired=false, Name="orig_scale_z", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float orig_scale_z
        {
            get { return this._orig_scale_z; }
            set { this._orig_scale_z = value; }
        }

        [ProtoMember(0x1b, IsRequired=false, Name="target_scale_x", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float target_scale_x
        {
            get { return this._target_scale_x; }
            set { this._target_scale_x = value; }
        }

        [ProtoMember(0x1c, IsRequired=false, Name="target_scale_y", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float target_scale_y
        {
            get { return this._target_scale_y; }
            set { this._target_scale_y = value; }
        }

        [ProtoMember(0x1d, IsRequired=false, Name="target_scale_z", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float target_scale_z
        {
            get { return this._target_scale_z; }
            set { this._target_scale_z = value; }
        }

        /// <summary>
        /// Tag 30, written in decimal, directly after 0x1d, which is 29.
        /// </summary>
        [ProtoMember(30, IsRequired=false, Name="scale_delay", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float scale_delay
        {
            get { return this._scale_delay; }
            set { this._scale_delay = value; }
        }

        /// <summary>
        /// Renaming the C# property leaves the wire format alone, because protobuf-net works from
        /// the tag and Name in the attribute. The spelling scale_drua in Name is what a schema
        /// built from this contract shows.
        /// </summary>
        [ProtoMember(0x1f, IsRequired=false, Name="scale_drua", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float scale_drua
        {
            get { return this._scale_drua; }
            set { this._scale_drua = value; }
        }

        [ProtoMember(0x20, IsRequired=false, Name="scale_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int scale_type
        {
            get { return this._scale_type; }
            set { this._scale_type = value; }
        }

        [ProtoMember(0x21, IsRequired=false, Name="re_scale_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int re_scale_type
        {
            get { return this._re_scale_type; }
            set { this._re_scale_type = value; }
        }

        [ProtoMember(0x22, IsRequired=false, Name="orig_rat_x", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float orig_rat_x
        {
            get { return this._orig_rat_x; }
            set { this._orig_rat_x = value; }
        }

        [ProtoMember(0x23, IsRequired=false, Name="orig_rat_y", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float orig_rat_y
        {
            get { return this._orig_rat_y; }
            set { this._orig_rat_y = value; }
        }

        [ProtoMember(0x24, IsRequired=false, Name="orig_rat_z", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float orig_rat_z
        {
            get { return this._orig_rat_z; }
            set { this._orig_rat_z = value; }
        }

        [ProtoMember(0x25, IsRequired=false, Name="target_rat_x", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float target_rat_x
        {
            get { return this._target_rat_x; }
            set { this._target_rat_x = value; }
        }

        [ProtoMember(0x26, IsRequired=false, Name="target_rat_y", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float target_rat_y
        {
            get { return this._target_rat_y; }
            set { this._target_rat_y = value; }
        }

        [ProtoMember(0x27, IsRequired=false, Name="target_rat_z", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float target_rat_z
        {
            get { return this._target_rat_z; }
            set { this._target_rat_z = value; }
        }

        /// <summary>
        /// Tag 40, written in decimal, directly after 0x27, which is 39.
        /// </summary>
        [ProtoMember(40, IsRequired=false, Name="rat_delay", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float rat_delay
        {
            get { return this._rat_delay; }
            set { this._rat_delay = value; }
        }

        [ProtoMember(0x29, IsRequired=false, Name="rat_drua", DataFormat=DataFormat.FixedSize), DefaultValue((float) 0f)]
        public float rat_drua
        {
            get { return this._rat_drua; }
            set { this._rat_drua = value; }
        }

        [ProtoMember(0x2a, IsRequired=false, Name="rat_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int rat_type
        {
            get { return this._rat_type; }
            set { this._rat_type = value; }
        }

        /// <summary>
        /// 0x2b is 43, the last tag; the highest-numbered member is also the last declared.
        /// </summary>
        [ProtoMember(0x2b, IsRequired=false, Name="re_rat_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int re_rat_type
        {
            get { return this._re_rat_type; }
            set { this._re_rat_type = value; }
        }

        /// <summary>
        /// Each record instance keeps its own extension object, so unknown fields stay with the
        /// record they were read into.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Wrapper for haretortoise_chapter_info records under tag 1.
    /// </summary>
    [Serializable, ProtoContract(Name="haretortoise_chapter_info_ARRAY")]
    public class haretortoise_chapter_info_ARRAY : IExtensible
    {
        private readonly List<haretortoise_chapter_info> _items = new List<haretortoise_chapter_info>();
        private IExtension extensionObject;

        /// <summary>
        /// Each of the up to 43 populated members of every element is nested inside that element's
        /// own length-prefixed entry.
        /// </summary>
        [ProtoMember(1, Name="items", DataFormat=DataFormat.Default)]
        public List<haretortoise_chapter_info> items
        {
            get { return this._items; }
        }

        /// <summary>
        /// Same lazy extension storage as the other wrappers, kept separately from any extension
        /// data held by the listed records.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
