/*
 * Packs sound_info messages into one message as repeated length-delimited field 1, kept in list
 * order. The list is readonly and has no setter, so reading into an instance that already holds
 * items appends to them.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace TableProto
{
    [Serializable, ProtoContract(Name="sound_info_ARRAY")]
    public class sound_info_ARRAY : IExtensible
    {
        private readonly List<sound_info> _items = new List<sound_info>();
        [ProtoMember(1, Name="items", DataFormat=DataFormat.Default)]
        public List<sound_info> items
        {
            get
            {
                return this._items;
            }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
