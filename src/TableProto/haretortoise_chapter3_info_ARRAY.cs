/*
 * Wraps a whole table as one message. Field 1 is repeated and holds every
 * haretortoise_chapter3_info row in payload order, and an extension slot keeps unknown tags.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace TableProto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"haretortoise_chapter3_info_ARRAY")]
    public class haretortoise_chapter3_info_ARRAY : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net appends decoded rows to this
        /// existing instance. Each row is a separate length-delimited field 1 entry. Merging into a
        /// reused object adds rows rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::TableProto.haretortoise_chapter3_info> _items = new global::System.Collections.Generic.List<global::TableProto.haretortoise_chapter3_info>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::TableProto.haretortoise_chapter3_info> items
        {
            get { return _items; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
