/*
 * Defines one protobuf-net message row with 43 tagged fields: an int ID, two strings, several int
 * codes, and float triples, delays and durations. Each public property only wraps a private
 * backing field, so callers and the serializer share the same storage with no validation or
 * conversion. An optional field equal to its declared default is left off the wire on write and
 * keeps that default on read when absent. Unknown fields met while reading are kept in an
 * extension object, so they survive a read-then-write round trip.
 */
using System;
using UnityEngine;
using ProtoBuf;

namespace TableProto{
/// <summary>
/// The contract Name only sets the message name used in schema output; on the wire each field is
/// identified solely by its tag number.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"red_chapter10_info")]
public class red_chapter10_info : global::ProtoBuf.IExtensible
{
/// <summary>
/// protobuf-net creates the instance through this constructor before filling fields, so a message
/// with only tag 1 reads back as that ID, empty strings and zeros everywhere else.
/// </summary>
public red_chapter10_info() {}

/// <summary>
/// ID is tag 1 and required, so it is written even when 0. TwosComplement is a plain varint: an ID
/// of 300 takes two bytes, while any negative ID takes ten bytes.
/// </summary>
[ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
public int ID
{
get {return _ID;}
set {_ID = value;}
}
private int _ID;
/// <summary>
/// Renaming a property leaves existing binary data readable, but changing a tag number or
/// DataFormat does not. DefaultValue("") matches the initializer, so an empty path is not written
/// and a missing one reads back as empty.
/// </summary>
[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string path
{
get {return _path;}
set {_path = value;}
}
/// <summary>
/// The initializer keeps path non-null on a fresh instance, but the setter accepts null unchanged.
/// </summary>
private string _path = string.Empty;
/// <summary>
/// Tag 3 follows the same empty-string default rule as path.
/// </summary>
[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string name
{
get {return _name;}
set {_name = value;}
}
private string _name = string.Empty;
/// <summary>
/// Zero is the default for this int, so a stored 0 is not written and reads back the same as an
/// absent field; the two cannot be told apart.
/// </summary>
[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isPreLoad", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int isPreLoad
{
get {return _isPreLoad;}
set {_isPreLoad = value;}
}
private int _isPreLoad;
/// <summary>
/// Tags 5 and 6 are further varint ints with the same zero-default rule.
/// </summary>
[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int is_show
{
get {return _is_show;}
set {_is_show = value;}
}
private int _is_show;
[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"event_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int event_type
{
get {return _event_type;}
set {_event_type = value;}
}
private int _event_type;
/// <summary>
/// A FixedSize float always takes four bytes plus a one-byte key for tags 1 to 15, so each nonzero
/// value in tags 7 to 9 costs five bytes.
/// </summary>
[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"box_size_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float box_size_x
{
get {return _box_size_x;}
set {_box_size_x = value;}
}
private float _box_size_x;
[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"box_size_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float box_size_y
{
get {return _box_size_y;}
set {_box_size_y = value;}
}
private float _box_size_y;
[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"box_size_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float box_size_z
{
get {return _box_size_z;}
set {_box_size_z = value;}
}
private float _box_size_z;
/// <summary>
/// Tags 10 to 12 form the next float triple; any component left at 0 is omitted from the wire.
/// </summary>
[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"box_pos_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float box_pos_x
{
get {return _box_pos_x;}
set {_box_pos_x = value;}
}
private float _box_pos_x;
[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"box_pos_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float box_pos_y
{
get {return _box_pos_y;}
set {_box_pos_y = value;}
}
private float _box_pos_y;
[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"box_pos_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float box_pos_z
{
get {return _box_pos_z;}
set {_box_pos_z = value;}
}
private float _box_pos_z;
/// <summary>
/// Tags 13 to 15 are the last fields whose key fits in one byte.
/// </summary>
[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"orig_posi_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float orig_posi_x
{
get {return _orig_posi_x;}
set {_orig_posi_x = value;}
}
private float _orig_posi_x;
[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"orig_posi_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float orig_posi_y
{
get {return _orig_posi_y;}
set {_orig_posi_y = value;}
}
private float _orig_posi_y;
[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"orig_posi_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float orig_posi_z
{
get {return _orig_posi_z;}
set {_orig_posi_z = value;}
}
private float _orig_posi_z;
/// <summary>
/// From tag 16 on, each key takes two bytes, so every nonzero float here costs six bytes on the
/// wire.
/// </summary>
[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"target_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float target_x
{
get {return _target_x;}
set {_target_x = value;}
}
private float _target_x;
[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"target_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float target_y
{
get {return _target_y;}
set {_target_y = value;}
}
private float _target_y;
[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"target_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float target_z
{
get {return _target_z;}
set {_target_z = value;}
}
private float _target_z;
/// <summary>
/// A negative value in this varint field takes ten bytes plus a two-byte key; a value of 3 takes
/// one byte plus the key.
/// </summary>
[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"sorting_layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int sorting_layer
{
get {return _sorting_layer;}
set {_sorting_layer = value;}
}
private int _sorting_layer;
/// <summary>
/// Tags 20 and 21 are floats with a zero default, so a delay or duration of 0 is not written.
/// </summary>
[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"pos_delay", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float pos_delay
{
get {return _pos_delay;}
set {_pos_delay = value;}
}
private float _pos_delay;
[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"pos_dura", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float pos_dura
{
get {return _pos_dura;}
set {_pos_dura = value;}
}
private float _pos_dura;
/// <summary>
/// Tags 22 and 23 are a pair of int codes; 0 is both the default and the value read when the field
/// is absent.
/// </summary>
[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int pos_type
{
get {return _pos_type;}
set {_pos_type = value;}
}
private int _pos_type;
[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"re_pos_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int re_pos_type
{
get {return _re_pos_type;}
set {_re_pos_type = value;}
}
private int _re_pos_type;
/// <summary>
/// Tags 24 to 26 default to 0, so a row that stores a zero component and a row that omits it read
/// back identically.
/// </summary>
[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"orig_scale_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float orig_scale_x
{
get {return _orig_scale_x;}
set {_orig_scale_x = value;}
}
private float _orig_scale_x;
[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"orig_scale_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float orig_scale_y
{
get {return _orig_scale_y;}
set {_orig_scale_y = value;}
}
private float _orig_scale_y;
[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"orig_scale_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float orig_scale_z
{
get {return _orig_scale_z;}
set {_orig_scale_z = value;}
}
private float _orig_scale_z;
/// <summary>
/// Tags 27 to 29 form the second scale triple and follow the same zero-default rule.
/// </summary>
[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"target_scale_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float target_scale_x
{
get {return _target_scale_x;}
set {_target_scale_x = value;}
}
private float _target_scale_x;
[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"target_scale_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float target_scale_y
{
get {return _target_scale_y;}
set {_target_scale_y = value;}
}
private float _target_scale_y;
[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"target_scale_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float target_scale_z
{
get {return _target_scale_z;}
set {_target_scale_z = value;}
}
private float _target_scale_z;
/// <summary>
/// Tags 30 and 31 are floats; the property names can change without affecting stored data, because
/// only the tags identify them on the wire.
/// </summary>
[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"scale_delay", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float scale_delay
{
get {return _scale_delay;}
set {_scale_delay = value;}
}
private float _scale_delay;
[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"scale_drua", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float scale_drua
{
get {return _scale_drua;}
set {_scale_drua = value;}
}
private float _scale_drua;
/// <summary>
/// Tags 32 and 33 are another pair of varint int codes with a zero default.
/// </summary>
[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int scale_type
{
get {return _scale_type;}
set {_scale_type = value;}
}
private int _scale_type;
[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"re_scale_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int re_scale_type
{
get {return _re_scale_type;}
set {_re_scale_type = value;}
}
private int _re_scale_type;
/// <summary>
/// Tags 34 to 36 form a float triple, each component four bytes plus a two-byte key when nonzero.
/// </summary>
[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"orig_rat_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float orig_rat_x
{
get {return _orig_rat_x;}
set {_orig_rat_x = value;}
}
private float _orig_rat_x;
[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"orig_rat_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float orig_rat_y
{
get {return _orig_rat_y;}
set {_orig_rat_y = value;}
}
private float _orig_rat_y;
[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"orig_rat_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float orig_rat_z
{
get {return _orig_rat_z;}
set {_orig_rat_z = value;}
}
private float _orig_rat_z;
/// <summary>
/// Tags 37 to 39 mirror the previous triple with the same encoding and defaults.
/// </summary>
[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"target_rat_x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float target_rat_x
{
get {return _target_rat_x;}
set {_target_rat_x = value;}
}
private float _target_rat_x;
[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"target_rat_y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float target_rat_y
{
get {return _target_rat_y;}
set {_target_rat_y = value;}
}
private float _target_rat_y;
[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"target_rat_z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float target_rat_z
{
get {return _target_rat_z;}
set {_target_rat_z = value;}
}
private float _target_rat_z;
/// <summary>
/// Tags 40 and 41 are floats and are omitted when 0.
/// </summary>
[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"rat_delay", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float rat_delay
{
get {return _rat_delay;}
set {_rat_delay = value;}
}
private float _rat_delay;
[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"rat_drua", DataFormat = ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float rat_drua
{
get {return _rat_drua;}
set {_rat_drua = value;}
}
private float _rat_drua;
/// <summary>
/// Tag 43 is the highest in use, so a new field needs an unused tag such as 44; reusing an existing
/// number would misread old data.
/// </summary>
[global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int rat_type
{
get {return _rat_type;}
set {_rat_type = value;}
}
private int _rat_type;
[global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"re_rat_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(int))]
public int re_rat_type
{
get {return _re_rat_type;}
set {_re_rat_type = value;}
}
private int _re_rat_type;
/// <summary>
/// The extension object stays null until protobuf-net has unknown fields to store for this
/// instance.
/// </summary>
private global::ProtoBuf.IExtension extensionObject;
/// <summary>
/// Passing the field by ref lets the helper create and store the extension on first use when
/// createIfMissing is true; when it is false, the current and possibly null value is returned.
/// </summary>
global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
