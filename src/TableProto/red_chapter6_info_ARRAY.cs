/*
 * Wraps a list of red_chapter6_info rows as a single message, so a whole table reads or writes in
 * one call. Each row is encoded as one entry of repeated field 1.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using TableProto;
namespace TableProto
{
    [Serializable, ProtoContract(Name = @"red_chapter6_info_ARRAY")]
    public class red_chapter6_info_ARRAY : IExtensible
    {
        public red_chapter6_info_ARRAY() { }

        /// <summary>
        /// The list is readonly and exposed through a getter only, so it is never null, and the
        /// serializer adds decoded rows into this existing list.
        /// </summary>
        private readonly List<red_chapter6_info> _items = new List<red_chapter6_info>();
        [ProtoMember(1, Name = @"items", DataFormat = DataFormat.Default)]
        public List<red_chapter6_info> items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
