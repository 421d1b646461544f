/*
 * Describes one row as a protobuf-net message: a required ID; the integers operate_type, isPreLoad
 * and affiliation_scene; and the strings path, name and describe. Zero integers and empty strings
 * equal their DefaultValue and are left out when written, then come back from the initializers on
 * read, so omitted and default values look the same. Unknown fields read from data are kept
 * through the IExtensible hook.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace TableProto
{
    [Serializable, ProtoContract(Name="red_sound_info")]
    public class red_sound_info : IExtensible
    {
        /// <summary>
        /// ID is the only member marked IsRequired, so it is written even when 0 and costs at least
        /// two bytes: key 8 plus its varint.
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
        /// operate_type and affiliation_scene are TwosComplement varints. A value under 128 takes
        /// one byte after its key, while a negative one is sign-extended and takes ten.
        /// </summary>
        private int _operate_type = 0;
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

        /// <summary>
        /// describe is field 6 with the string wire type, so its key is (6 &lt;&lt; 3) | 2 = 50,
        /// followed by its UTF-8 length and bytes. A null here is not written and reads back as
        /// empty.
        /// </summary>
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

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
