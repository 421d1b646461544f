/*
 * Declares the protobuf-net contract for one haretortoise_sound_info row and a wrapper that
 * carries a whole table as repeated field 1. ID is required field 1, and every other member
 * defaults to 0 or string.Empty and is omitted from the wire at that default. Fields the class
 * does not declare are kept in an extension object.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace TableProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"haretortoise_sound_info")]
    public class haretortoise_sound_info : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// ID is always written as a varint, even when it is 0.
        /// </summary>
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Here operate_type is field 2, which puts path and name at fields 3 and 4 rather than 2
        /// and 3 as in the scene row. The field numbers, not the property order, decide the wire
        /// layout.
        /// </summary>
        private int _operate_type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"operate_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int operate_type
        {
            get { return _operate_type; }
            set { _operate_type = value; }
        }

        private string _path = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string path
        {
            get { return _path; }
            set { _path = value; }
        }

        private string _name = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _isPreLoad;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isPreLoad
        {
            get { return _isPreLoad; }
            set { _isPreLoad = value; }
        }

        /// <summary>
        /// describe is a string at field 6. An empty string is not written and reads back as empty.
        /// </summary>
        private string _describe = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string describe
        {
            get { return _describe; }
            set { _describe = value; }
        }

        /// <summary>
        /// affiliation_scene is stored only as an int at field 7. The class does not link it to any
        /// other row.
        /// </summary>
        private int _affiliation_scene;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"affiliation_scene", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int affiliation_scene
        {
            get { return _affiliation_scene; }
            set { _affiliation_scene = value; }
        }
        /// <summary>
        /// Keeps undeclared wire fields so that they are written back out. It is created only when
        /// createIfMissing is true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name = @"haretortoise_sound_info_ARRAY")]
    public class haretortoise_sound_info_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Getter-only and readonly, so deserialization adds rows to this same list. Merging into a
        /// filled wrapper appends to the rows already there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<haretortoise_sound_info> _items = new global::System.Collections.Generic.List<haretortoise_sound_info>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<haretortoise_sound_info> items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
