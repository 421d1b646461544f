/*
 * Defines protobuf-net record types for action, action prop and action sound rows, each paired
 * with an _ARRAY type that holds a list of them as one message. Each property's ProtoMember
 * attribute fixes its field number and wire encoding, so the data read must agree with those
 * numbers, not with property names or order. A file of rows can be loaded as one _ARRAY message,
 * for example through ProtobufSerializer<action_info_ARRAY>.Deserialize. Each class also keeps
 * unknown fields through IExtensible, so they survive a read and a re-write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace TableProto
{
    /// <summary>
    /// One action row. Each tag byte is (field number &lt;&lt; 3) | wire type: ID (field 1, varint)
    /// is written as 0x08, name1 (field 2, length-delimited) as 0x12, and fadeTime (field 11, fixed
    /// 32-bit) as 0x5D.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"action_info")]
    public class action_info : global::ProtoBuf.IExtensible
    {
        public action_info() { }
        private uint _ID;
        /// <summary>
        /// IsRequired makes protobuf-net always write ID, even when it is 0. As a varint, 5 takes
        /// one byte and 300 takes two (0xAC 0x02).
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Strings start as empty rather than null, and DefaultValue("") lets protobuf-net skip any
        /// string still empty, so a missing field and an empty one read back alike.
        /// </summary>
        private string _name1 = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name1
        {
            get { return _name1; }
            set { _name1 = value; }
        }
        /// <summary>
        /// name2 and name3 follow the same empty-string rule at fields 3 and 4.
        /// </summary>
        private string _name2 = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name2
        {
            get { return _name2; }
            set { _name2 = value; }
        }
        private string _name3 = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"name3", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name3
        {
            get { return _name3; }
            set { _name3 = value; }
        }
        private uint _soundID;
        /// <summary>
        /// soundID and the other optional uint fields start at 0 and are left out on write when 0,
        /// so zero and not set read back the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"soundID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint soundID
        {
            get { return _soundID; }
            set { _soundID = value; }
        }
        private uint _hasProp;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"hasProp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint hasProp
        {
            get { return _hasProp; }
            set { _hasProp = value; }
        }
        private uint _propID;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"propID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint propID
        {
            get { return _propID; }
            set { _propID = value; }
        }
        private uint _loop;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"loop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint loop
        {
            get { return _loop; }
            set { _loop = value; }
        }
        private uint _speed;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        /// <summary>
        /// actionState is a string at field 10, tag byte 0x52; every field number here is below 16,
        /// so each tag fits in one byte.
        /// </summary>
        private string _actionState = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"actionState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string actionState
        {
            get { return _actionState; }
            set { _actionState = value; }
        }
        private float _fadeTime;
        /// <summary>
        /// FixedSize stores the float as four little-endian bytes, so a non-zero fadeTime costs
        /// five bytes with its tag, and 0.0 is left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"fadeTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float fadeTime
        {
            get { return _fadeTime; }
            set { _fadeTime = value; }
        }
        /// <summary>
        /// Holds fields whose numbers this class does not declare, so reading with this class keeps
        /// them and writes them back unchanged.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// createIfMissing lets protobuf-net allocate the store only when an unknown field actually
        /// turns up.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper message whose field 1 repeats action_info; each row is written as its own
    /// length-prefixed entry starting with tag byte 0x0A.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"action_info_ARRAY")]
    public class action_info_ARRAY : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Getter-only readonly list: protobuf-net adds decoded rows into this existing list, so
        /// callers fill or clear it rather than replace it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<action_info> _items = new global::System.Collections.Generic.List<action_info>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<action_info> items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Prop row keyed by a required uint ID. Its field numbers run 1 to 7 and are separate from
    /// action_info's, so loop is field 4 here but field 8 there.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"actionProp_info")]
    public class actionProp_info : global::ProtoBuf.IExtensible
    {
        public actionProp_info() { }
        private uint _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _propName = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"propName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string propName
        {
            get { return _propName; }
            set { _propName = value; }
        }
        private string _animaName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"animaName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string animaName
        {
            get { return _animaName; }
            set { _animaName = value; }
        }
        private uint _loop;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"loop", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint loop
        {
            get { return _loop; }
            set { _loop = value; }
        }
        private uint _speed;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"speed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint speed
        {
            get { return _speed; }
            set { _speed = value; }
        }
        private float _fadeTime;
        /// <summary>
        /// fadeTime here is field 6, so its tag byte is 0x35.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"fadeTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float fadeTime
        {
            get { return _fadeTime; }
            set { _fadeTime = value; }
        }
        /// <summary>
        /// path is field 7 here and field 2 in actionSound_info; a number only has to be unique
        /// within its own type.
        /// </summary>
        private string _path = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Same wrapper pattern as action_info_ARRAY, with actionProp_info rows under field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"actionProp_info_ARRAY")]
    public class actionProp_info_ARRAY : global::ProtoBuf.IExtensible
    {

        private readonly global::System.Collections.Generic.List<actionProp_info> _items = new global::System.Collections.Generic.List<actionProp_info>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<actionProp_info> items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Sound row keyed by a signed int ID, unlike the uint IDs of the other two row types.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"actionSound_info")]
    public class actionSound_info : global::ProtoBuf.IExtensible
    {
        public actionSound_info() { }
        private int _ID;
        /// <summary>
        /// A signed TwosComplement varint spends ten bytes on any negative value such as -1, while
        /// 0 to 127 still fit in one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _path = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }
        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// isPreLoad is a plain int, written only when non-zero; any value passes through without a
        /// range check.
        /// </summary>
        private int _isPreLoad;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }
        private string _describe = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string describe
        {
            get { return _describe; }
            set { _describe = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wrapper for actionSound_info rows, read and written as one message like the other two _ARRAY
    /// types.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"actionSound_info_ARRAY")]
    public class actionSound_info_ARRAY : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Same getter-only list rule as the other wrappers.
        /// </summary>
        private readonly global::System.Collections.Generic.List<actionSound_info> _items = new global::System.Collections.Generic.List<actionSound_info>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<actionSound_info> items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
