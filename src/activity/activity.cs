/*
 * Defines the protobuf-net contracts for activity configuration rows: first-pay entries, rank
 * rewards, frame descriptions, activities, rewards and rank descriptions. Every type follows the
 * same pattern. A required uint id is tag 1, and optional fields carry DefaultValue attributes
 * matching their initializers, so unset values are omitted on write and restored to the same
 * defaults on read. None of the classes has logic; the stored strings are passed through as text
 * and are not parsed here. Each class keeps unknown wire fields in its own extension object, so a
 * read-then-write round trip preserves them.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace activity {
	// firstpay define
	[Serializable, ProtoContract(Name=@"firstpay_item")]
	public class firstpay_item : IExtensible
	{
		/// <summary>
		/// The id is IsRequired, so it is always written, even as 0. It has no initializer because
		/// 0 is already the uint default.
		/// </summary>
		private uint _id;
		private string _value = string.Empty;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		/// <summary>
		/// An empty string equals the DefaultValue, so it is not written. A reader then gets
		/// string.Empty from the initializer. For example, value "" costs zero bytes, while "x" is
		/// written as tag 2 with length 1.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = DataFormat.Default)]
		public string value
		{
			get { return _value; }
			set { _value = value; }
		}

		/// <summary>
		/// This is an explicit interface implementation, so it is reached only through IExtensible,
		/// as protobuf-net calls it. With createIfMissing false it can return null when no unknown
		/// fields were seen.
		/// </summary>
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// rankreward define
	[Serializable, ProtoContract(Name=@"rankreward_item")]
	public class rankreward_item : IExtensible

	{
		private uint _id;
		private uint _subtype = default(uint);
		private string _condition = string.Empty;
		private string _reward = string.Empty;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		/// <summary>
		/// The uint is written as a plain varint under TwosComplement. A subtype of 5 takes one
		/// byte after the tag, and 300 takes two.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name=@"subtype", DataFormat = DataFormat.TwosComplement)]
		public uint subtype
		{
			get { return _subtype; }
			set { _subtype = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"condition", DataFormat = DataFormat.Default)]
		public string condition
		{
			get { return _condition; }
			set { _condition = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
		public string reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// frameDec define
	[Serializable, ProtoContract(Name=@"frameDec_item")]
	public class frameDec_item : IExtensible

	{
		private uint _id;
		/// <summary>
		/// frameType and goto_type default to 0 and are omitted when 0. A reader cannot tell an
		/// explicit 0 from an absent field.
		/// </summary>
		private uint _frameType = default(uint);
		private string _contentTitle = string.Empty;
		private string _content_desc = string.Empty;
		private string _reward_title = string.Empty;
		private string _reward_type = string.Empty;
		private string _reward_desc = string.Empty;
		private uint _goto_type = default(uint);
		private string _goto_desc = string.Empty;
		private string _data_desc = string.Empty;
		/// <summary>
		/// This stores unknown fields per instance. Copying only the declared properties to a new
		/// frameDec_item drops them.
		/// </summary>
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name=@"frameType", DataFormat = DataFormat.TwosComplement)]
		public uint frameType
		{
			get { return _frameType; }
			set { _frameType = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"contentTitle", DataFormat = DataFormat.Default)]
		public string contentTitle
		{
			get { return _contentTitle; }
			set { _contentTitle = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"content_desc", DataFormat = DataFormat.Default)]
		public string content_desc
		{
			get { return _content_desc; }
			set { _content_desc = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(5, IsRequired = false, Name=@"reward_title", DataFormat = DataFormat.Default)]
		public string reward_title
		{
			get { return _reward_title; }
			set { _reward_title = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(6, IsRequired = false, Name=@"reward_type", DataFormat = DataFormat.Default)]
		public string reward_type
		{
			get { return _reward_type; }
			set { _reward_type = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(7, IsRequired = false, Name=@"reward_desc", DataFormat = DataFormat.Default)]
		public string reward_desc
		{
			get { return _reward_desc; }
			set { _reward_desc = value; }
		}
		
		[DefaultValue(default(uint))]
		[ProtoMember(8, IsRequired = false, Name=@"goto_type", DataFormat = DataFormat.TwosComplement)]
		public uint goto_type
		{
			get { return _goto_type; }
			set { _goto_type = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(9, IsRequired = false, Name=@"goto_desc", DataFormat = DataFormat.Default)]
		public string goto_desc
		{
			get { return _goto_desc; }
			set { _goto_desc = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(10, IsRequired = false, Name=@"data_desc", DataFormat = DataFormat.Default)]
		public string data_desc
		{
			get { return _data_desc; }
			set { _data_desc = value; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// activity define
	[Serializable, ProtoContract(Name=@"activity_item")]
	public class activity_item : IExtensible

	{
		private uint _id;
		private string _name = string.Empty;
		private string _icon = string.Empty;
		private uint _type = default(uint);
		/// <summary>
		/// The begin and end times are plain strings. No format is enforced here, and any text
		/// round-trips unchanged.
		/// </summary>
		private string _beginTime = string.Empty;
		private string _endTime = string.Empty;
		/// <summary>
		/// order and frameId default to 0 and are left out of the output when 0. An activity with
		/// no frame set therefore reads back with frameId 0.
		/// </summary>
		private uint _order = default(uint);
		private uint _frameId = default(uint);
		private string _version = string.Empty;
		/// <summary>
		/// The mail ids here are uint. The rank-mail ids at tags 12 and 13 are strings, so the two
		/// pairs are encoded differently and cannot share a wire type.
		/// </summary>
		private uint _mailContentId = default(uint);
		private uint _mailTitleId = default(uint);
		private string _RankMailContentId = string.Empty;
		private string _RankMailTitleId = string.Empty;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = DataFormat.Default)]
		public string icon
		{
			get { return _icon; }
			set { _icon = value; }
		}
		
		[DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(5, IsRequired = false, Name=@"beginTime", DataFormat = DataFormat.Default)]
		public string beginTime
		{
			get { return _beginTime; }
			set { _beginTime = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(6, IsRequired = false, Name=@"endTime", DataFormat = DataFormat.Default)]
		public string endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}
		
		[DefaultValue(default(uint))]
		[ProtoMember(7, IsRequired = false, Name=@"order", DataFormat = DataFormat.TwosComplement)]
		public uint order
		{
			get { return _order; }
			set { _order = value; }
		}
		
		[DefaultValue(default(uint))]
		[ProtoMember(8, IsRequired = false, Name=@"frameId", DataFormat = DataFormat.TwosComplement)]
		public uint frameId
		{
			get { return _frameId; }
			set { _frameId = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(9, IsRequired = false, Name=@"version", DataFormat = DataFormat.Default)]
		public string version
		{
			get { return _version; }
			set { _version = value; }
		}
		
		[DefaultValue(default(uint))]
		[ProtoMember(10, IsRequired = false, Name=@"mailContentId", DataFormat = DataFormat.TwosComplement)]
		public uint mailContentId
		{
			get { return _mailContentId; }
			set { _mailContentId = value; }
		}
		
		[DefaultValue(default(uint))]
		[ProtoMember(11, IsRequired = false, Name=@"mailTitleId", DataFormat = DataFormat.TwosComplement)]
		public uint mailTitleId
		{
			get { return _mailTitleId; }
			set { _mailTitleId = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(12, IsRequired = false, Name=@"RankMailContentId", DataFormat = DataFormat.Default)]
		public string RankMailContentId
		{
			get { return _RankMailContentId; }
			set { _RankMailContentId = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(13, IsRequired = false, Name=@"RankMailTitleId", DataFormat = DataFormat.Default)]
		public string RankMailTitleId
		{
			get { return _RankMailTitleId; }
			set { _RankMailTitleId = value; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// reward define
	[Serializable, ProtoContract(Name=@"reward_item")]
	public class reward_item : IExtensible

	{
		private uint _id;
		/// <summary>
		/// There is no initializer, but the uint default 0 equals the DefaultValue. An activityId
		/// of 0 is therefore both omitted on write and 0 on read.
		/// </summary>
		private uint _activityId;
		/// <summary>
		/// condition and reward are opaque strings on the wire. Their contents are not interpreted
		/// by this class.
		/// </summary>
		private string _condition = string.Empty;
		private string _reward = string.Empty;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		[DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name=@"activityId", DataFormat = DataFormat.TwosComplement)]
		public uint activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"condition", DataFormat = DataFormat.Default)]
		public string condition
		{
			get { return _condition; }
			set { _condition = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"reward", DataFormat = DataFormat.Default)]
		public string reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// rankdesc define
	[Serializable, ProtoContract(Name=@"rankdesc_item")]
	public class rankdesc_item : IExtensible

	{
		/// <summary>
		/// This is a description row keyed by id. It holds three optional strings, each omitted
		/// when empty.
		/// </summary>
		private uint _id;
		private string _content_desc = string.Empty;
		private string _desc = string.Empty;
		private string _valuedesc = string.Empty;
		private IExtension extensionObject;
		[ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"content_desc", DataFormat = DataFormat.Default)]
		public string content_desc
		{
			get { return _content_desc; }
			set { _content_desc = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default)]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"valuedesc", DataFormat = DataFormat.Default)]
		public string valuedesc
		{
			get { return _valuedesc; }
			set { _valuedesc = value; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
