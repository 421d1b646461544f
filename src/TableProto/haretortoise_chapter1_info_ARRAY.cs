/*
 * Wraps a list of haretortoise_chapter1_info rows as one protobuf-net message, so a whole table is
 * read or written in one call, with each row stored as a repeated entry under tag 1.
 */
using ProtoBuf;
using System.Collections.Generic;

namespace TableProto {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"haretortoise_chapter1_info_ARRAY")]
    public class haretortoise_chapter1_info_ARRAY : global::ProtoBuf.IExtensible
    {
        public haretortoise_chapter1_info_ARRAY() {}
        
        /// <summary>
        /// The list is created once and has no setter, so reading appends rows in stream order;
        /// reading into an instance that already has rows adds to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<haretortoise_chapter1_info> _items = new global::System.Collections.Generic.List<haretortoise_chapter1_info>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<haretortoise_chapter1_info> items
        {
            get { return _items; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
