/*
 * Wraps a whole table as a list of haretortoise_chapter4_info rows under tag 1, so the table is
 * read or written as one protobuf message of repeated rows.
 */
namespace TableProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"haretortoise_chapter4_info_ARRAY")]
  public partial class haretortoise_chapter4_info_ARRAY : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Readonly, with a getter only: protobuf-net appends decoded rows to this list, and callers
    /// fill it in place.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TableProto.haretortoise_chapter4_info> _items = new global::System.Collections.Generic.List<TableProto.haretortoise_chapter4_info>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TableProto.haretortoise_chapter4_info> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
