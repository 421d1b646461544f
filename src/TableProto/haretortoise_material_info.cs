/*
 * Describes one row of a second table as a protobuf-net message: a required int key, four optional
 * strings defaulting to empty, and a repeated list of ints. The list is declared before the other
 * fields, but only tag numbers decide the encoding, and protobuf-net writes members in ascending
 * tag order, so sprite at tag 6 comes last on the wire. Unknown tags are kept in the extension
 * object.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace TableProto
{
  [global::System.Serializable, ProtoContract(Name=@"haretortoise_material_info")]
  public class haretortoise_material_info : IExtensible
  {
    public haretortoise_material_info() {}
    
    /// <summary>
    /// Not packed, so each int gets its own tag-6 key: sprites 1, 2 and 3 take six bytes, an empty
    /// list writes nothing, and reading appends to this readonly list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _sprite = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"sprite", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> sprite
    {
      get { return _sprite; }
    }
  
    private int _ID = default(int);
    /// <summary>
    /// Required, so an ID of 0 is still written, while the string columns below are dropped when
    /// empty.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private string _material = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"material", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string material
    {
      get { return _material; }
      set { _material = value; }
    }
    private string _path = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string path
    {
      get { return _path; }
      set { _path = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _scene = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"scene", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string scene
    {
      get { return _scene; }
      set { _scene = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
