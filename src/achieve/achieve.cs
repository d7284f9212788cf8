/*
 * Defines the protobuf-net contracts for achievement table rows and for the table that holds them.
 * base_item is one row. tb holds a list of base_item as repeated field 1. Reading a tb stream
 * fills that list, and writing a tb emits every row in list order. Each class also keeps wire
 * fields it does not declare, so they survive a read-then-write round trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace achieve {
	
	// template define
	[Serializable, ProtoContract(Name=@"base_item")]
	public class base_item : IExtensible
	{
		/// <summary>
		/// The id has no initializer and is marked IsRequired. protobuf-net therefore writes it
		/// even when it is 0, unlike the optional fields below.
		/// </summary>
		private uint _id;
		private string _name = string.Empty;
		private uint _type = default(uint);
		private string _desc = string.Empty;
		private string _condition = string.Empty;
		private string _icon = string.Empty;
		private string _camera_pos = string.Empty;
		private string _camera_rotate = string.Empty;
		private uint _num = default(uint);
		/// <summary>
		/// Holds any fields in the incoming data whose tag numbers this class does not declare.
		/// This lets them be written back unchanged.
		/// </summary>
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		/// <summary>
		/// The DefaultValue must match the field initializer. protobuf-net skips writing a value
		/// equal to DefaultValue, and an absent field leaves the initializer in place, so an empty
		/// name reads back as empty.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		[DefaultValue(default(uint))]
		[ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(5, IsRequired = false, Name=@"condition", DataFormat = DataFormat.Default)]
		public string condition
		{
			get { return _condition; }
			set { _condition = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(6, IsRequired = false, Name=@"icon", DataFormat = DataFormat.Default)]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(7, IsRequired = false, Name=@"camera_pos", DataFormat = DataFormat.Default)]
		public string camera_pos
		{
			get { return _camera_pos; }
			set { _camera_pos = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(8, IsRequired = false, Name=@"camera_rotate", DataFormat = DataFormat.Default)]
		public string camera_rotate
		{
			get { return _camera_rotate; }
			set { _camera_rotate = value; }
		}
		
		/// <summary>
		/// The tag numbers 1 to 9, not the property names, identify each field on the wire.
		/// Changing a number breaks reading of existing data.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(9, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
		public uint num
		{
			get { return _num; }
			set { _num = value; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"tb")]
	public class tb : IExtensible

	{
		private IExtension extensionObject;
		/// <summary>
		/// This is readonly and has no setter, so deserialization appends rows to this same list
		/// instead of replacing it. An empty list writes nothing.
		/// </summary>
		private readonly List<base_item> _base = new List<base_item>();
		[ProtoMember(1, Name=@"base", DataFormat = DataFormat.Default)]
		public List<base_item> @base
		{
			get { return _base; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
