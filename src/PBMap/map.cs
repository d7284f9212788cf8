// PBMap world-map session: enter/leave, vision updates, moves and their notifications.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMap
{
	/// <summary>
	/// Defines the world-map messages as protobuf-net contracts. enter_req and leave_req have no
	/// fields, and enter_ack returns an object id and a my_factory_info list. Moves are sent as
	/// waypoint lists for the player or for a guild ship, and the remaining classes carry vision
	/// contents, move, cancel, end, state and block notifications, factory updates and a guild ship
	/// list. enter_ack and move_ack carry PBRetCode.ret_code with er_system as both initializer and
	/// default, so a reply without tag 1 reads as er_system. Nested types such as object_player,
	/// move_info and block_pos travel as length-prefixed sub-messages.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"enter_req")]
	public class enter_req : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name=@"enter_ack")]
	public class enter_ack : IExtensible
	{
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		private uint _objectId;
		[ProtoMember(2, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		/// <summary>
		/// Like every getter-only list here, factorys gains entries when data is merged into an
		/// existing instance instead of being replaced.
		/// </summary>
		private readonly List<my_factory_info> _factorys = new List<my_factory_info>();
		[ProtoMember(3, Name=@"factorys", DataFormat = DataFormat.Default)]
		public List<my_factory_info> factorys { get { return _factorys; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Like enter_req, this carries no fields and serializes to zero bytes, so leave and enter
	/// payloads are byte-identical and only the message type tells them apart.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"leave_req")]
	public class leave_req : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Sends one PBCommon.vector2 at tag 1; pos starts null and a null pos is not written, which
	/// leaves an empty message with no position.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"refresh_vision")]
	public class refresh_vision : IExtensible
	{
		private PBCommon.vector2 _pos = null;
		[ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBCommon.vector2 pos { get { return _pos; } set { _pos = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries six independent repeated fields, players, ress, islands, ports, guildships and blks,
	/// at tags 1 to 6; each element is its own length-prefixed record, and an empty list
	/// contributes no bytes, so its tag does not appear.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"update_vision")]
	public class update_vision : IExtensible
	{
		private readonly List<object_player> _players = new List<object_player>();
		[ProtoMember(1, Name=@"players", DataFormat = DataFormat.Default)]
		public List<object_player> players { get { return _players; } }
		private readonly List<object_resource> _ress = new List<object_resource>();
		[ProtoMember(2, Name=@"ress", DataFormat = DataFormat.Default)]
		public List<object_resource> ress { get { return _ress; } }
		private readonly List<object_island> _islands = new List<object_island>();
		[ProtoMember(3, Name=@"islands", DataFormat = DataFormat.Default)]
		public List<object_island> islands { get { return _islands; } }
		private readonly List<object_port> _ports = new List<object_port>();
		[ProtoMember(4, Name=@"ports", DataFormat = DataFormat.Default)]
		public List<object_port> ports { get { return _ports; } }
		private readonly List<object_guildship> _guildships = new List<object_guildship>();
		[ProtoMember(5, Name=@"guildships", DataFormat = DataFormat.Default)]
		public List<object_guildship> guildships { get { return _guildships; } }
		private readonly List<block_pos> _blks = new List<block_pos>();
		[ProtoMember(6, Name=@"blks", DataFormat = DataFormat.Default)]
		public List<block_pos> blks { get { return _blks; } }
		/// <summary>
		/// The extension object belongs to this instance and is created only when protobuf-net
		/// calls with createIfMissing true, for example when incoming data holds tags the class
		/// does not declare; those bytes are written back on serialize.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The path is a repeated vector2 at tag 1 kept in list order, so the first waypoint added is
	/// the first read back; dir is a uint at tag 2, and a dir of 0 is not written.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"move_req")]
	public class move_req : IExtensible
	{
		private readonly List<PBCommon.vector2> _way = new List<PBCommon.vector2>();
		[ProtoMember(1, Name=@"way", DataFormat = DataFormat.Default)]
		public List<PBCommon.vector2> way { get { return _way; } }
		private uint _dir;
		[ProtoMember(2, IsRequired = false, Name=@"dir", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dir { get { return _dir; } set { _dir = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Result-only reply; because the default is er_system, an empty body reads as er_system.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"move_ack")]
	public class move_ack : IExtensible
	{
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Names the moving object by objectId and attaches a move_info at tag 2, which is null when
	/// that tag is absent.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"move_notify")]
	public class move_notify : IExtensible
	{
		private uint _objectId;
		[ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		private move_info _info = null;
		[ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public move_info info { get { return _info; } set { _info = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// move_cancel_notify and move_end_notify share one layout, a nullable object_player at tag 1,
	/// so their bytes are interchangeable and only the message type separates a cancel from an end.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"move_cancel_notify")]
	public class move_cancel_notify : IExtensible
	{
		private object_player _player = null;
		[ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public object_player player { get { return _player; } set { _player = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same wire layout as move_cancel_notify; player is null when tag 1 is absent.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"move_end_notify")]
	public class move_end_notify : IExtensible
	{
		private object_player _player = null;
		[ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public object_player player { get { return _player; } set { _player = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// The property is called player, but its type is object_guildship, the same element type as
	/// update_vision.guildships; move_gs_end_notify below has the same layout.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"move_gs_cancel_notify")]
	public class move_gs_cancel_notify : IExtensible
	{
		private object_guildship _player = null;
		[ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public object_guildship player { get { return _player; } set { _player = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Same tag-1 object_guildship layout as move_gs_cancel_notify, with player null when the tag
	/// is absent.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"move_gs_end_notify")]
	public class move_gs_end_notify : IExtensible
	{
		private object_guildship _player = null;
		[ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public object_guildship player { get { return _player; } set { _player = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Like move_req, but with the moved object's id first: objectId at tag 1, way at tag 2 and dir
	/// at tag 3. Because way and dir sit one tag higher than in move_req, the two messages are not
	/// byte-compatible.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"move_guildship_req")]
	public class move_guildship_req : IExtensible
	{
		private uint _objectId;
		[ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		private readonly List<PBCommon.vector2> _way = new List<PBCommon.vector2>();
		[ProtoMember(2, Name=@"way", DataFormat = DataFormat.Default)]
		public List<PBCommon.vector2> way { get { return _way; } }
		private uint _dir;
		[ProtoMember(3, IsRequired = false, Name=@"dir", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dir { get { return _dir; } set { _dir = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Gives one objectId and a list of state_info records at tag 2; a notify with objectId 0 and
	/// no states serializes to nothing.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"state_notify")]
	public class state_notify : IExtensible
	{
		private uint _objectId;
		[ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		private readonly List<state_info> _stats = new List<state_info>();
		[ProtoMember(2, Name=@"stats", DataFormat = DataFormat.Default)]
		public List<state_info> stats { get { return _stats; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// blocking is a bool at tag 1 and blks is a single block_pos at tag 2, unlike the repeated
	/// blks list in update_vision; false is the default, so a notify with blocking false carries
	/// only tag 2, and only when blks is set.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"block_notify")]
	public class block_notify : IExtensible
	{
		private bool _blocking;
		[ProtoMember(1, IsRequired = false, Name=@"blocking", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool blocking { get { return _blocking; } set { _blocking = value; } }
		private block_pos _blks = null;
		[ProtoMember(2, IsRequired = false, Name=@"blks", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public block_pos blks { get { return _blks; } set { _blks = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Holds the same my_factory_info list type as enter_ack.factorys, but at tag 1 here instead of
	/// tag 3.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"update_my_factory")]
	public class update_my_factory : IExtensible
	{
		private readonly List<my_factory_info> _factorys = new List<my_factory_info>();
		[ProtoMember(1, Name=@"factorys", DataFormat = DataFormat.Default)]
		public List<my_factory_info> factorys { get { return _factorys; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Unlike enter_ack and move_ack, this has no ret field; it carries only a repeated
	/// object_guildship at tag 1, so an empty list makes a zero-byte message.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"emptygrid_ack")]
	public class emptygrid_ack : IExtensible
	{
		private readonly List<object_guildship> _ships = new List<object_guildship>();
		[ProtoMember(1, Name=@"ships", DataFormat = DataFormat.Default)]
		public List<object_guildship> ships { get { return _ships; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
