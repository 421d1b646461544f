/*
 * Wraps a whole table as one protobuf-net message, with the red_chapter7_info rows stored as
 * repeated field 1.
 */
namespace TableProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"red_chapter7_info_ARRAY")]
  public class red_chapter7_info_ARRAY : global::ProtoBuf.IExtensible
  {
    public red_chapter7_info_ARRAY() {}
    
    /// <summary>
    /// Read-only with no setter, so the serializer adds each decoded, length-prefixed row to this
    /// same list; deserializing into an existing instance therefore appends.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TableProto.red_chapter7_info> _items = new global::System.Collections.Generic.List<TableProto.red_chapter7_info>();
    [global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TableProto.red_chapter7_info> items
    {
      get { return _items; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
