/*
 * Wraps a whole table as one protobuf-net message: each haretortoise_chapter9_info row is written
 * under tag 1 as a length-prefixed nested message, in list order.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace TableProto
{
  [global::System.Serializable, ProtoContract(Name=@"haretortoise_chapter9_info_ARRAY")]
  public class haretortoise_chapter9_info_ARRAY : IExtensible
  {
    public haretortoise_chapter9_info_ARRAY() {}
    
    /// <summary>
    /// Readonly and getter-only, so protobuf-net adds decoded rows to this existing list rather
    /// than replacing it; reading into an instance that already holds rows appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TableProto.haretortoise_chapter9_info> _items = new global::System.Collections.Generic.List<TableProto.haretortoise_chapter9_info>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TableProto.haretortoise_chapter9_info> items
    {
      get { return _items; }
    }

      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
