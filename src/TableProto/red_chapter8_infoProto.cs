/*
 * Defines a protobuf-net message for one record of a data table, plus a wrapper message that
 * carries a list of such records. Each public property passes straight through to a private
 * backing field and is bound to a fixed protobuf field number: field 1 is a required int, fields 2
 * and 3 are strings, and the rest are ints written as varints or floats written as fixed 32-bit
 * values. The records are carried in the wrapper's repeated field 1, so a whole table is one
 * red_chapter8_info_ARRAY message. Both classes implement IExtensible, so fields the contract does
 * not know are kept and written back out.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace TableProto
{

		/// <summary>
		/// The contract name only affects generated schemas; on the wire, members are matched by
		/// the numbers in their ProtoMember attributes, so renaming a property is harmless but
		/// renumbering one breaks existing data.
		/// </summary>
		[Serializable, ProtoContract(Name=@"red_chapter8_info")]
  public class red_chapter8_info : IExtensible
  {
			/// <summary>
			/// Has no initializer because the ID member is required and is always written, so there
			/// is no default value to keep in step with.
			/// </summary>
			private int _ID;
		/// <summary>
		/// Each initializer here must equal the DefaultValue on its property: protobuf-net skips
		/// writing a value equal to that default, and a record read back without the field keeps
		/// the initializer value, so the two must agree for a value to survive a round trip.
		/// </summary>
		private string _path = string.Empty;
		private string _name = string.Empty;
		/// <summary>
		/// The int flags and type codes start at zero, matching their DefaultValue(default(int))
		/// attributes, so a zero is simply omitted from the encoded record.
		/// </summary>
		private int _isPreLoad = default(int);
		private int _is_show = default(int);
		private int _event_type = default(int);
		/// <summary>
		/// The float fields start at 0.0f; any component left at zero costs no bytes when written,
		/// which keeps sparse rows small.
		/// </summary>
		private float _box_size_x = default(float);
		private float _box_size_y = default(float);
		private float _box_size_z = default(float);
		private float _box_pos_x = default(float);
		private float _box_pos_y = default(float);
		private float _box_pos_z = default(float);
		private float _orig_posi_x = default(float);
		private float _orig_posi_y = default(float);
		private float _orig_posi_z = default(float);
		private float _target_x = default(float);
		private float _target_y = default(float);
		private float _target_z = default(float);
		private int _sorting_layer = default(int);
		private float _pos_delay = default(float);
		private float _pos_dura = default(float);
		private int _pos_type = default(int);
		private int _re_pos_type = default(int);
		private float _orig_scale_x = default(float);
		private float _orig_scale_y = default(float);
		private float _orig_scale_z = default(float);
		private float _target_scale_x = default(float);
		private float _target_scale_y = default(float);
		private float _target_scale_z = default(float);
		private float _scale_delay = default(float);
		private float _scale_drua = default(float);
		private int _scale_type = default(int);
		private int _re_scale_type = default(int);
		private float _orig_rat_x = default(float);
		private float _orig_rat_y = default(float);
		private float _orig_rat_z = default(float);
		private float _target_rat_x = default(float);
		private float _target_rat_y = default(float);
		private float _target_rat_z = default(float);
		private float _rat_delay = default(float);
		private float _rat_drua = default(float);
		private int _rat_type = default(int);
		private int _re_rat_type = default(int);
		/// <summary>
		/// Holds fields found while reading that this contract has no member for; it stays null
		/// until protobuf-net asks for it with createIfMissing set.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// IsRequired makes the serializer write ID even when it is 0. As a varint, ID 300 encodes
		/// as tag byte 0x08 followed by 0xAC 0x02, while a negative ID always takes ten bytes
		/// because TwosComplement does not zigzag-encode.
		/// </summary>
		[ProtoMember(1, IsRequired = true, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// An empty path is treated as the default and is not written; reading a record that lacks
		/// field 2 leaves the empty string from the initializer, not null.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"path", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string path
		{
			get { return _path; }
			set { _path = value; }
		}

		/// <summary>
		/// Field 3 follows the same rule as path: an empty name is not written, and a missing one
		/// reads back as empty.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// Stored as a plain int and encoded as a varint, so any value is accepted; nothing here
		/// limits it to 0 and 1.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name=@"isPreLoad", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int isPreLoad
		{
			get { return _isPreLoad; }
			set { _isPreLoad = value; }
		}

		[ProtoMember(5, IsRequired = false, Name=@"is_show", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_show
		{
			get { return _is_show; }
			set { _is_show = value; }
		}

		/// <summary>
		/// The setters do no range checking, so event_type and the other type codes accept any int,
		/// including negatives, which each take ten bytes on the wire.
		/// </summary>
		[ProtoMember(6, IsRequired = false, Name=@"event_type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int event_type
		{
			get { return _event_type; }
			set { _event_type = value; }
		}

		/// <summary>
		/// FixedSize writes each float as four bytes after its tag; for field 7 the tag is (7
		/// &lt;&lt; 3) | 5 = 61, so one nonzero component costs five bytes.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name=@"box_size_x", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float box_size_x
		{
			get { return _box_size_x; }
			set { _box_size_x = value; }
		}

		[ProtoMember(8, IsRequired = false, Name=@"box_size_y", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float box_size_y
		{
			get { return _box_size_y; }
			set { _box_size_y = value; }
		}

		[ProtoMember(9, IsRequired = false, Name=@"box_size_z", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float box_size_z
		{
			get { return _box_size_z; }
			set { _box_size_z = value; }
		}

		[ProtoMember(10, IsRequired = false, Name=@"box_pos_x", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float box_pos_x
		{
			get { return _box_pos_x; }
			set { _box_pos_x = value; }
		}

		[ProtoMember(11, IsRequired = false, Name=@"box_pos_y", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float box_pos_y
		{
			get { return _box_pos_y; }
			set { _box_pos_y = value; }
		}

		[ProtoMember(12, IsRequired = false, Name=@"box_pos_z", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float box_pos_z
		{
			get { return _box_pos_z; }
			set { _box_pos_z = value; }
		}

		/// <summary>
		/// Fields 13 to 15 are the last floats whose tags still fit in one byte; field 15 gives (15
		/// &lt;&lt; 3) | 5 = 125.
		/// </summary>
		[ProtoMember(13, IsRequired = false, Name=@"orig_posi_x", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float orig_posi_x
		{
			get { return _orig_posi_x; }
			set { _orig_posi_x = value; }
		}

		[ProtoMember(14, IsRequired = false, Name=@"orig_posi_y", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float orig_posi_y
		{
			get { return _orig_posi_y; }
			set { _orig_posi_y = value; }
		}

		[ProtoMember(15, IsRequired = false, Name=@"orig_posi_z", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float orig_posi_z
		{
			get { return _orig_posi_z; }
			set { _orig_posi_z = value; }
		}

		/// <summary>
		/// From field 16 onward the tag needs two bytes: (16 &lt;&lt; 3) | 5 = 133, which is above
		/// 127. Each nonzero value from here on therefore costs six bytes instead of five.
		/// </summary>
		[ProtoMember(16, IsRequired = false, Name=@"target_x", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float target_x
		{
			get { return _target_x; }
			set { _target_x = value; }
		}

		[ProtoMember(17, IsRequired = false, Name=@"target_y", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float target_y
		{
			get { return _target_y; }
			set { _target_y = value; }
		}

		[ProtoMember(18, IsRequired = false, Name=@"target_z", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float target_z
		{
			get { return _target_z; }
			set { _target_z = value; }
		}

		/// <summary>
		/// sorting_layer is an int member placed between the float groups; its wire type is varint
		/// (0), so its tag is (19 &lt;&lt; 3) | 0 = 152, again two bytes.
		/// </summary>
		[ProtoMember(19, IsRequired = false, Name=@"sorting_layer", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sorting_layer
		{
			get { return _sorting_layer; }
			set { _sorting_layer = value; }
		}

		/// <summary>
		/// pos_delay and pos_dura are plain floats, and nothing here checks that they are
		/// nonnegative or relates them to each other.
		/// </summary>
		[ProtoMember(20, IsRequired = false, Name=@"pos_delay", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float pos_delay
		{
			get { return _pos_delay; }
			set { _pos_delay = value; }
		}

		[ProtoMember(21, IsRequired = false, Name=@"pos_dura", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float pos_dura
		{
			get { return _pos_dura; }
			set { _pos_dura = value; }
		}

		[ProtoMember(22, IsRequired = false, Name=@"pos_type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pos_type
		{
			get { return _pos_type; }
			set { _pos_type = value; }
		}

		[ProtoMember(23, IsRequired = false, Name=@"re_pos_type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int re_pos_type
		{
			get { return _re_pos_type; }
			set { _re_pos_type = value; }
		}

		/// <summary>
		/// The orig_scale and target_scale triples default to 0, not 1, so a record that omits them
		/// reads back with zero components.
		/// </summary>
		[ProtoMember(24, IsRequired = false, Name=@"orig_scale_x", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float orig_scale_x
		{
			get { return _orig_scale_x; }
			set { _orig_scale_x = value; }
		}

		[ProtoMember(25, IsRequired = false, Name=@"orig_scale_y", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float orig_scale_y
		{
			get { return _orig_scale_y; }
			set { _orig_scale_y = value; }
		}

		[ProtoMember(26, IsRequired = false, Name=@"orig_scale_z", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float orig_scale_z
		{
			get { return _orig_scale_z; }
			set { _orig_scale_z = value; }
		}

		[ProtoMember(27, IsRequired = false, Name=@"target_scale_x", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float target_scale_x
		{
			get { return _target_scale_x; }
			set { _target_scale_x = value; }
		}

		[ProtoMember(28, IsRequired = false, Name=@"target_scale_y", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float target_scale_y
		{
			get { return _target_scale_y; }
			set { _target_scale_y = value; }
		}

		[ProtoMember(29, IsRequired = false, Name=@"target_scale_z", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float target_scale_z
		{
			get { return _target_scale_z; }
			set { _target_scale_z = value; }
		}

		[ProtoMember(30, IsRequired = false, Name=@"scale_delay", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float scale_delay
		{
			get { return _scale_delay; }
			set { _scale_delay = value; }
		}

		/// <summary>
		/// The member name scale_drua is also its protobuf Name; changing the spelling only changes
		/// schema output, while the number 31 is what existing data depends on.
		/// </summary>
		[ProtoMember(31, IsRequired = false, Name=@"scale_drua", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float scale_drua
		{
			get { return _scale_drua; }
			set { _scale_drua = value; }
		}

		[ProtoMember(32, IsRequired = false, Name=@"scale_type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scale_type
		{
			get { return _scale_type; }
			set { _scale_type = value; }
		}

		[ProtoMember(33, IsRequired = false, Name=@"re_scale_type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int re_scale_type
		{
			get { return _re_scale_type; }
			set { _re_scale_type = value; }
		}

		/// <summary>
		/// Fields 34 to 43 repeat the position and scale layout for the rat_ prefix: an orig
		/// triple, a target triple, then a delay, a drua value and two int type codes.
		/// </summary>
		[ProtoMember(34, IsRequired = false, Name=@"orig_rat_x", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float orig_rat_x
		{
			get { return _orig_rat_x; }
			set { _orig_rat_x = value; }
		}

		[ProtoMember(35, IsRequired = false, Name=@"orig_rat_y", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float orig_rat_y
		{
			get { return _orig_rat_y; }
			set { _orig_rat_y = value; }
		}

		[ProtoMember(36, IsRequired = false, Name=@"orig_rat_z", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float orig_rat_z
		{
			get { return _orig_rat_z; }
			set { _orig_rat_z = value; }
		}

		[ProtoMember(37, IsRequired = false, Name=@"target_rat_x", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float target_rat_x
		{
			get { return _target_rat_x; }
			set { _target_rat_x = value; }
		}

		[ProtoMember(38, IsRequired = false, Name=@"target_rat_y", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float target_rat_y
		{
			get { return _target_rat_y; }
			set { _target_rat_y = value; }
		}

		[ProtoMember(39, IsRequired = false, Name=@"target_rat_z", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float target_rat_z
		{
			get { return _target_rat_z; }
			set { _target_rat_z = value; }
		}

		[ProtoMember(40, IsRequired = false, Name=@"rat_delay", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float rat_delay
		{
			get { return _rat_delay; }
			set { _rat_delay = value; }
		}

		[ProtoMember(41, IsRequired = false, Name=@"rat_drua", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float rat_drua
		{
			get { return _rat_drua; }
			set { _rat_drua = value; }
		}

		[ProtoMember(42, IsRequired = false, Name=@"rat_type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rat_type
		{
			get { return _rat_type; }
			set { _rat_type = value; }
		}

		/// <summary>
		/// Field 43 is the highest number in the contract; a new member needs an unused number, and
		/// reusing one of 1 to 43 would misread existing data.
		/// </summary>
		[ProtoMember(43, IsRequired = false, Name=@"re_rat_type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int re_rat_type
		{
			get { return _re_rat_type; }
			set { _re_rat_type = value; }
		}

		/// <summary>
		/// The explicit interface implementation keeps this method off the public surface. The
		/// library helper lazily creates the store in extensionObject when createIfMissing is true
		/// and otherwise returns the current value, which may be null.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
		/// <summary>
		/// Wraps the records so a whole table can be one message: each element of items is written
		/// as a length-delimited submessage under field 1.
		/// </summary>
		[Serializable, ProtoContract(Name=@"red_chapter8_info_ARRAY")]
  public class red_chapter8_info_ARRAY : IExtensible
  {
		  /// <summary>
		  /// The list is created once and the field is readonly, so callers and the deserializer
		  /// add to this same instance rather than replacing it.
		  /// </summary>
		  private readonly List<red_chapter8_info> _items = new List<red_chapter8_info>();
		  private IExtension extensionObject;

			/// <summary>
			/// With no setter, protobuf-net appends decoded records to the existing list; merging a
			/// second payload into an already filled instance therefore adds to the records rather
			/// than replacing them.
			/// </summary>
			[ProtoMember(1, Name=@"items", DataFormat = DataFormat.Default)]
			public List<red_chapter8_info> items
			{
				get { return _items; }
			}

		  /// <summary>
		  /// Same lazy extension store as in the record class, kept separately for the wrapper's
		  /// own unknown fields.
		  /// </summary>
		  IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
