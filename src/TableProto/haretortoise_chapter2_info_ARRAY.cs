/*
 * Wraps a list of haretortoise_chapter2_info rows as repeated field 1, each row written as a
 * nested message, so a whole table loads or saves in one call.
 */
namespace TableProto
{
  using System;
  using ProtoBuf;
  using System.Collections.Generic;
  
  [Serializable, ProtoContract(Name=@"haretortoise_chapter2_info_ARRAY")]
  public class haretortoise_chapter2_info_ARRAY : IExtensible
  {
    /// <summary>
    /// Read-only with no setter, so deserializing appends rows to this existing list.
    /// </summary>
    private readonly List<haretortoise_chapter2_info> _items = new List<haretortoise_chapter2_info>();
    [ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
    public List<haretortoise_chapter2_info> items
    {
      get { return _items; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
