/*
 * Protobuf-net message for one row of the home-safety sound table; SoundManager reads it through
 * GameDataMgr.soundInfoDatabin. Each property wraps a private field under a fixed ProtoMember tag.
 * ID is required; the others are optional and fall back to their field initializers, which match
 * their DefaultValue attributes. Through IExtensible, fields with unknown tags are kept in
 * extensionObject and survive a read and rewrite.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace TableProto
{
    /// <summary>
    /// Row of the home-safety sound table (sound_info_ARRAY), same fields and tags as red_sound_info.
    /// </summary>
    [Serializable, ProtoContract(Name="sound_info")]
    public class sound_info : IExtensible
    {
        private int _ID;
        /// <summary>
        /// Tag 1 is required, so a row without it fails to read. TwosComplement writes the int as a
        /// plain varint, so a negative value takes ten bytes.
        /// </summary>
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

        private int _operate_type = 0;
        /// <summary>
        /// DefaultValue(0) matches the field initializer, so a 0 is not written and a missing field
        /// reads back as 0.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="operate_type", DataFormat=DataFormat.TwosComplement)]
        public int operate_type
        {
            get
            {
                return this._operate_type;
            }
            set
            {
                this._operate_type = value;
            }
        }

        /// <summary>
        /// SoundManager concatenates path and name, so this field is expected to carry its own
        /// trailing separator.
        /// </summary>
        private string _path = string.Empty;
        [DefaultValue("")]
        [ProtoMember(3, IsRequired=false, Name="path", DataFormat=DataFormat.Default)]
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
        [ProtoMember(4, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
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

        private int _isPreLoad = 0;
        [DefaultValue(0)]
        [ProtoMember(5, IsRequired=false, Name="isPreLoad", DataFormat=DataFormat.TwosComplement)]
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

        private string _describe = string.Empty;
        [DefaultValue("")]
        [ProtoMember(6, IsRequired=false, Name="describe", DataFormat=DataFormat.Default)]
        public string describe
        {
            get
            {
                return this._describe;
            }
            set
            {
                this._describe = value;
            }
        }

        private int _affiliation_scene = 0;
        [DefaultValue(0)]
        [ProtoMember(7, IsRequired=false, Name="affiliation_scene", DataFormat=DataFormat.TwosComplement)]
        public int affiliation_scene
        {
            get
            {
                return this._affiliation_scene;
            }
            set
            {
                this._affiliation_scene = value;
            }
        }

        private IExtension extensionObject;

        /// <summary>
        /// Explicit IExtensible member that protobuf-net calls to store or fetch unknown fields;
        /// the holder is created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
