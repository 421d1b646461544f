/*
 * Describes one row with a required integer ID, four strings and a repeated list of ints, stored
 * as a protobuf-net message whose field numbers 1 to 6 fix its binary layout. Empty strings match
 * their DefaultValue and are not written, and unknown fields read from data are kept through the
 * IExtensible hook.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TableProto
{
    [Serializable, ProtoContract(Name="red_info")]
    public class red_info : IExtensible
    {
        /// <summary>
        /// ID is always written, even as 0, because it is the only required member.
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

        private string _material = string.Empty;
        [DefaultValue("")]
        [ProtoMember(2, IsRequired=false, Name="material", DataFormat=DataFormat.Default)]
        public string material
        {
            get
            {
                return this._material;
            }
            set
            {
                this._material = value;
            }
        }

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

        private string _scene = string.Empty;
        [DefaultValue("")]
        [ProtoMember(5, IsRequired=false, Name="scene", DataFormat=DataFormat.Default)]
        public string scene
        {
            get
            {
                return this._scene;
            }
            set
            {
                this._scene = value;
            }
        }

        /// <summary>
        /// Without IsPacked, each int in sprite is written as its own field 6 entry with key byte
        /// 48, so three small values cost six bytes and an empty list writes nothing. The list is
        /// readonly and has no setter, so reading appends to whatever it already holds.
        /// </summary>
        private readonly List<int> _sprite = new List<int>();
        [ProtoMember(6, Name="sprite", DataFormat=DataFormat.TwosComplement)]
        public List<int> sprite
        {
            get
            {
                return this._sprite;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
