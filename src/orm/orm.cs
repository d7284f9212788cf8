/*
 * Defines protobuf-net contracts for persisted player records: user, payment, item and ship. They
 * are nested inside an otherwise empty Orm message. Each record has one or two required key fields
 * written even when zero, followed by optional fields omitted when they equal their defaults. The
 * integer fields are signed int encoded as TwosComplement varints. Every class, including Orm,
 * keeps unknown wire fields for round-tripping. Orm declares no fields of its own, so serializing
 * it writes only those kept fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace orm {
	[Serializable, ProtoContract(Name=@"Orm")]
	public class Orm : IExtensible
	{
		/// <summary>
		/// Orm has no declared members, so this extension object is the only data an Orm instance
		/// ever carries.
		/// </summary>
		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		
		[Serializable, ProtoContract(Name=@"user")]
		public class user : IExtensible
		{
			private int _userId;
			private string _userName = string.Empty;
			/// <summary>
			/// Negative values are legal in these int fields. Under TwosComplement a negative int
			/// is sign-extended to 64 bits and takes ten bytes, so -1 costs ten bytes while 1 costs
			/// one.
			/// </summary>
			private int _exp = default(int);
			private int _level = default(int);
			private int _oil = default(int);
			private int _iron = default(int);
			/// <summary>
			/// The times are stored as int, so they use the same varint encoding as the other
			/// counters. A value of 0 is omitted on write.
			/// </summary>
			private int _createTime = default(int);
			private int _lastLoginTime = default(int);
			private string _clientVer = string.Empty;
			private string _appId = string.Empty;
			private string _deviceId = string.Empty;
			private IExtension extensionObject;
			[ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
			public int userId
			{
				get { return _userId; }
				set { _userId = value; }
			}
			
			[DefaultValue("")]
			[ProtoMember(2, IsRequired = false, Name=@"userName", DataFormat = DataFormat.Default)]
			public string userName
			{
				get { return _userName; }
				set { _userName = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(3, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
			public int exp
			{
				get { return _exp; }
				set { _exp = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
			public int level
			{
				get { return _level; }
				set { _level = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(5, IsRequired = false, Name=@"oil", DataFormat = DataFormat.TwosComplement)]
			public int oil
			{
				get { return _oil; }
				set { _oil = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(6, IsRequired = false, Name=@"iron", DataFormat = DataFormat.TwosComplement)]
			public int iron
			{
				get { return _iron; }
				set { _iron = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(7, IsRequired = false, Name=@"createTime", DataFormat = DataFormat.TwosComplement)]
			public int createTime
			{
				get { return _createTime; }
				set { _createTime = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(8, IsRequired = false, Name=@"lastLoginTime", DataFormat = DataFormat.TwosComplement)]
			public int lastLoginTime
			{
				get { return _lastLoginTime; }
				set { _lastLoginTime = value; }
			}
			
			[DefaultValue("")]
			[ProtoMember(9, IsRequired = false, Name=@"clientVer", DataFormat = DataFormat.Default)]
			public string clientVer
			{
				get { return _clientVer; }
				set { _clientVer = value; }
			}
			
			[DefaultValue("")]
			[ProtoMember(10, IsRequired = false, Name=@"appId", DataFormat = DataFormat.Default)]
			public string appId
			{
				get { return _appId; }
				set { _appId = value; }
			}
			
			[DefaultValue("")]
			[ProtoMember(11, IsRequired = false, Name=@"deviceId", DataFormat = DataFormat.Default)]
			public string deviceId
			{
				get { return _deviceId; }
				set { _deviceId = value; }
			}

			/// <summary>
			/// This is an explicit implementation, so user exposes no public GetExtensionObject.
			/// protobuf-net reaches it through the IExtensible interface.
			/// </summary>
			IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[Serializable, ProtoContract(Name=@"payment")]
		public class payment : IExtensible

		{
			/// <summary>
			/// The required userId is written even when it is 0. The two money fields default to 0
			/// and are omitted at that value.
			/// </summary>
			private int _userId;
			private int _bonusMoney = default(int);
			private int _purchasedMoney = default(int);
			private IExtension extensionObject;
			[ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
			public int userId
			{
				get { return _userId; }
				set { _userId = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(2, IsRequired = false, Name=@"bonusMoney", DataFormat = DataFormat.TwosComplement)]
			public int bonusMoney
			{
				get { return _bonusMoney; }
				set { _bonusMoney = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(3, IsRequired = false, Name=@"purchasedMoney", DataFormat = DataFormat.TwosComplement)]
			public int purchasedMoney
			{
				get { return _purchasedMoney; }
				set { _purchasedMoney = value; }
			}

			IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[Serializable, ProtoContract(Name=@"item")]
		public class item : IExtensible

		{
			private int _userId;
			/// <summary>
			/// itemId is a required ulong, so it takes up to ten bytes as a varint. For example,
			/// 128 needs two bytes after the tag.
			/// </summary>
			private ulong _itemId;
			private int _itemDefId = default(int);
			private int _itemType = default(int);
			/// <summary>
			/// count defaults to 0, so an item with count 0 writes no count field and reads back as
			/// 0.
			/// </summary>
			private int _count = default(int);
			private int _createTime = default(int);
			private IExtension extensionObject;
			[ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
			public int userId
			{
				get { return _userId; }
				set { _userId = value; }
			}
			
			[ProtoMember(2, IsRequired = true, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
			public ulong itemId
			{
				get { return _itemId; }
				set { _itemId = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(3, IsRequired = false, Name=@"itemDefId", DataFormat = DataFormat.TwosComplement)]
			public int itemDefId
			{
				get { return _itemDefId; }
				set { _itemDefId = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(4, IsRequired = false, Name=@"itemType", DataFormat = DataFormat.TwosComplement)]
			public int itemType
			{
				get { return _itemType; }
				set { _itemType = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(5, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
			public int count
			{
				get { return _count; }
				set { _count = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(6, IsRequired = false, Name=@"createTime", DataFormat = DataFormat.TwosComplement)]
			public int createTime
			{
				get { return _createTime; }
				set { _createTime = value; }
			}

			IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
		[Serializable, ProtoContract(Name=@"ship")]
		public class ship : IExtensible

		{
			private int _userId;
			/// <summary>
			/// Both userId and shipId are required and always written. createTime is optional and
			/// dropped when 0.
			/// </summary>
			private int _shipId;
			private int _createTime = default(int);
			private IExtension extensionObject;
			[ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
			public int userId
			{
				get { return _userId; }
				set { _userId = value; }
			}
			
			[ProtoMember(2, IsRequired = true, Name=@"shipId", DataFormat = DataFormat.TwosComplement)]
			public int shipId
			{
				get { return _shipId; }
				set { _shipId = value; }
			}
			
			[DefaultValue(default(int))]
			[ProtoMember(3, IsRequired = false, Name=@"createTime", DataFormat = DataFormat.TwosComplement)]
			public int createTime
			{
				get { return _createTime; }
				set { _createTime = value; }
			}

			IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		}
	
	}
	
}
