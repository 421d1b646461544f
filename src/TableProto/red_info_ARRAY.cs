/*
 * Packs red_info rows into one message as repeated length-delimited field 1, in list order and
 * with duplicates kept. The getter-only list is filled by adding, so reading into a populated
 * instance appends rows.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace TableProto
{
    [Serializable, ProtoContract(Name="red_info_ARRAY")]
    public class red_info_ARRAY : IExtensible
    {
        private readonly List<red_info> _items = new List<red_info>();
        [ProtoMember(1, Name="items", DataFormat=DataFormat.Default)]
        public List<red_info> items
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
