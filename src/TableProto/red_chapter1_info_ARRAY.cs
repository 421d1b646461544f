/*
 * Wraps a list of red_chapter1_info records as repeated field 1, so a whole table is serialized
 * and read as one message, with each record written as a length-prefixed nested message in list
 * order.
 */
namespace TableProto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"red_chapter1_info_ARRAY")]
    public class red_chapter1_info_ARRAY : global::ProtoBuf.IExtensible
    {
        public red_chapter1_info_ARRAY() { }
        
        /// <summary>
        /// Readonly and getter-only, so protobuf-net appends decoded records to this existing list
        /// rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<red_chapter1_info> _items = new global::System.Collections.Generic.List<red_chapter1_info>();
        [global::ProtoBuf.ProtoMember(1, Name = @"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<red_chapter1_info> items => _items;

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
