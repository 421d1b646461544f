/*
 * Wraps rows as one message whose repeated tag 1 holds each red_chapter10_info as a
 * length-delimited entry, so a whole table reads in one call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

namespace TableProto{
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"red_chapter10_info_ARRAY")]
public class red_chapter10_info_ARRAY : global::ProtoBuf.IExtensible
{
public red_chapter10_info_ARRAY() {}

/// <summary>
/// The list is readonly and created at construction, so items is never null, and deserializing adds
/// entries to it.
/// </summary>
private readonly System.Collections.Generic.List<red_chapter10_info> _items = new System.Collections.Generic.List<red_chapter10_info>();
[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
public System.Collections.Generic.List<red_chapter10_info> items
{
get {return _items;}
}
/// <summary>
/// Holds unknown fields of the wrapper message, like the extension object on each row.
/// </summary>
private global::ProtoBuf.IExtension extensionObject;
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
