/*
 * Declares the protobuf-net message contracts for activity traffic. The classes are a content
 * reply with an opaque payload, a ret code and a begin/end pair; login and pay snapshots that each
 * hold a list of activity_info; a ranking snapshot built from rank_info rows; and two
 * request/acknowledgement pairs whose acks carry only a ret code. Each class is a property bag
 * that protobuf-net reads and writes by ProtoMember tag number. A member equal to its DefaultValue
 * is left off the wire, and a missing member keeps its field initializer, so each initializer
 * matches its attribute. Every class keeps an extension store, so undeclared fields survive a
 * read-then-write round trip.
 */
namespace PBActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="activity_content_ack")]
	public class activity_content_ack : global::ProtoBuf.IExtensible
	{
		private uint _activityId = default(uint);
		/// <summary>
		/// A null array is not written, and a reader that finds no tag 2 keeps null, so consumers
		/// must check data for null before reading it.
		/// </summary>
		private byte[] _data = null;
		private uint _beginTime = default(uint);
		private uint _endTime = default(uint);
		/// <summary>
		/// Holds fields read from the wire whose tags this class does not declare; protobuf-net
		/// fills it through GetExtensionObject and writes its contents back out, so forwarding a
		/// message keeps fields from a newer schema.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Starts at er_system, matching the DefaultValue on ret. An ack built without setting ret
		/// reports er_system, that value is not serialized, and a receiver that finds tag 3 absent
		/// gets er_system back from this initializer.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;

		public activity_content_ack() {}
		
		/// <summary>
		/// Tag numbers, not property names or source order, identify members on the wire, so
		/// renaming is harmless but changing or reusing a tag breaks peers built on the old
		/// numbers. TwosComplement writes the uint as a varint: 300 takes two bytes and 0 is
		/// omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] data
		{
			get { return _data; }
			set { _data = value; }
		}
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public PBRetCode.ret_code ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		/// <summary>
		/// beginTime and endTime are independent uints; nothing here orders them, and either one at
		/// 0 is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="beginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint beginTime
		{
			get { return _beginTime; }
			set { _beginTime = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint endTime
		{
			get { return _endTime; }
			set { _endTime = value; }
		}
		#region IExtensible
		/// <summary>
		/// Explicit interface member, so it is reached only through IExtensible, as protobuf-net
		/// does. Extensible.GetExtensionObject allocates the store only when createIfMissing is
		/// true and otherwise returns whatever is already there, possibly null.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="activity_login_data")]
	public class activity_login_data : global::ProtoBuf.IExtensible
	{
		private uint _days = default(uint);
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Created once and exposed without a setter, so protobuf-net fills it by adding items.
		/// Deserializing into an instance that already has entries appends rather than replaces, so
		/// a reused instance needs clearing first. An empty list writes nothing and reads back
		/// empty, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<activity_info> _activityInfos = new global::System.Collections.Generic.List<activity_info>();
		/// <summary>
		/// Declared before days yet carries tag 2; moving members in the source changes nothing on
		/// the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name="activityInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<activity_info> activityInfos
		{
			get { return _activityInfos; }
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="days", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint days
		{
			get { return _days; }
			set { _days = value; }
		}
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	/// <summary>
	/// status is signed: 0 is omitted, while a negative value such as -1 is sign-extended to 64
	/// bits by the varint encoding and costs ten bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="activity_info")]
	public class activity_info : global::ProtoBuf.IExtensible
	{
		private uint _id = default(uint);
		private int _status = default(int);
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	/// <summary>
	/// With id at 0 nothing is written, so the request then serializes to zero bytes and cannot be
	/// told apart from an empty message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="get_rewards_req")]
	public class get_rewards_req : global::ProtoBuf.IExtensible
	{
		private uint _id = default(uint);
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	/// <summary>
	/// An ack whose ret was never set is sent with no bytes and still reads back as er_system,
	/// because of the matching initializer and DefaultValue.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="get_rewards_ack")]
	public class get_rewards_ack : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public PBRetCode.ret_code ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="activity_pay_data")]
	public class activity_pay_data : global::ProtoBuf.IExtensible
	{
		private uint _money = default(uint);
		private uint _resettime = default(uint);
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Same append-only list as in activity_login_data, but here at tag 3 after money and
		/// resettime, so the two snapshot classes are not wire-compatible although both hold
		/// activity_info.
		/// </summary>
		private readonly global::System.Collections.Generic.List<activity_info> _activityInfos = new global::System.Collections.Generic.List<activity_info>();
		[global::ProtoBuf.ProtoMember(3, Name="activityInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<activity_info> activityInfos
		{
			get { return _activityInfos; }
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint money
		{
			get { return _money; }
			set { _money = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="resettime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint resettime
		{
			get { return _resettime; }
			set { _resettime = value; }
		}
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="rank_info")]
	public class rank_info : global::ProtoBuf.IExtensible
	{
		private uint _rank = default(uint);
		private uint _value = default(uint);
		private global::ProtoBuf.IExtension extensionObject;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint rank
		{
			get { return _rank; }
			set { _rank = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint value
		{
			get { return _value; }
			set { _value = value; }
		}
		/// <summary>
		/// Initialised to the empty string to match DefaultValue(""): an empty name is not written,
		/// and a reader that sees no tag 3 gets "" instead of null.
		/// </summary>
		private string _name = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="activity_rank_data")]
	public class activity_rank_data : global::ProtoBuf.IExtensible
	{
		private uint _subtype = default(uint);
		private uint _myvalue = default(uint);
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Rows arrive in the order the sender added them; nothing here sorts them by rank or
		/// checks that rank values are unique.
		/// </summary>
		private readonly global::System.Collections.Generic.List<rank_info> _infos = new global::System.Collections.Generic.List<rank_info>();
		[global::ProtoBuf.ProtoMember(3, Name="infos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<rank_info> infos
		{
			get { return _infos; }
		}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint subtype
		{
			get { return _subtype; }
			set { _subtype = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="myvalue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint myvalue
		{
			get { return _myvalue; }
			set { _myvalue = value; }
		}
		/// <summary>
		/// myrank is declared after the list but takes tag 4. A myrank of 0 is never sent, so a
		/// reader cannot tell an unset rank from a rank of 0.
		/// </summary>
		private uint _myrank = default(uint);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="myrank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint myrank
		{
			get { return _myrank; }
			set { _myrank = value; }
		}

		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

	/// <summary>
	/// Declares no members, so it serializes to zero bytes unless extension data was captured on an
	/// earlier read; the receiver learns only that one was sent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="getpay_rewards_req")]
	public class getpay_rewards_req : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	/// <summary>
	/// Wire-identical to get_rewards_ack: one ret at tag 1 defaulting to er_system.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="getpay_rewards_ack")]
	public class getpay_rewards_ack : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="ret", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public PBRetCode.ret_code ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
