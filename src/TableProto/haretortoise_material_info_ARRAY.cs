/*
 * Holds a whole material table as one message, each haretortoise_material_info row a
 * length-prefixed entry under tag 1, kept in list order.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace TableProto
{
  [global::System.Serializable, ProtoContract(Name=@"haretortoise_material_info_ARRAY")]
  public class haretortoise_material_info_ARRAY : IExtensible
  {
    public haretortoise_material_info_ARRAY() {}
    
    /// <summary>
    /// Getter-only readonly list: protobuf-net fills it in place, and reading a table with no rows
    /// leaves it empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TableProto.haretortoise_material_info> _items = new global::System.Collections.Generic.List<TableProto.haretortoise_material_info>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TableProto.haretortoise_material_info> items
    {
      get { return _items; }
    }

      private IExtension extensionObject;
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
