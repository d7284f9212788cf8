// PBMap world-map objects (resources, islands, ports, own factories, blocks) and a move path.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMap
{
	/// <summary>
	/// Each property below is tied to a ProtoMember number, and protobuf-net reads and writes by
	/// that number rather than by name. Changing or reusing a number breaks exchange with any side
	/// still using the old numbers. Renaming a property does not.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"move_info")]
	public class move_info : IExtensible
	{
		/// <summary>
		/// DataFormat.FixedSize writes speed as 4 bytes whatever its value. Because it is optional
		/// with a default of 0, protobuf-net writes nothing when speed is 0, and a message without
		/// field 1 leaves speed at 0.
		/// </summary>
		private float _speed;
		[ProtoMember(1, IsRequired = false, Name=@"speed", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float speed { get { return _speed; } set { _speed = value; } }
		/// <summary>
		/// TwosComplement on a uint gives a plain varint. A tick of 300 takes two bytes, and values
		/// from 2^28 up take five. A tick of 0 is not written at all.
		/// </summary>
		private uint _tick;
		[ProtoMember(2, IsRequired = false, Name=@"tick", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint tick { get { return _tick; } set { _tick = value; } }
		/// <summary>
		/// The list has no setter and is built with the object, so it is never null. protobuf-net
		/// adds each decoded point to it in wire order, which keeps the path order. An empty list
		/// writes no bytes.
		/// </summary>
		private readonly List<PBCommon.vector2> _way = new List<PBCommon.vector2>();
		[ProtoMember(3, Name=@"way", DataFormat = DataFormat.Default)]
		public List<PBCommon.vector2> way { get { return _way; } }
		/// <summary>
		/// Holds fields this class does not declare, so a message that is read and written again
		/// still carries them. It stays null until protobuf-net asks with createIfMissing set to
		/// true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name=@"object_resource")]
	public class object_resource : IExtensible
	{
		private object_base _base = null;
		[ProtoMember(1, IsRequired = false, Name=@"base", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public object_base @base { get { return _base; } set { _base = value; } }
		private uint _seapointId;
		[ProtoMember(2, IsRequired = false, Name=@"seapointId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint seapointId { get { return _seapointId; } set { _seapointId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name=@"object_island")]
	public class object_island : IExtensible
	{
		private object_base _base = null;
		[ProtoMember(1, IsRequired = false, Name=@"base", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public object_base @base { get { return _base; } set { _base = value; } }
		/// <summary>
		/// The empty-string initializer matches DefaultValue(""). An empty islandId is not sent,
		/// and an absent field decodes to "" rather than null.
		/// </summary>
		private string _islandId = "";
		[ProtoMember(2, IsRequired = false, Name=@"islandId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string islandId { get { return _islandId; } set { _islandId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name=@"object_port")]
	public class object_port : IExtensible
	{
		private object_base _base = null;
		[ProtoMember(1, IsRequired = false, Name=@"base", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public object_base @base { get { return _base; } set { _base = value; } }
		/// <summary>
		/// The empty-string start matches DefaultValue(""), so an empty portId is not sent and an
		/// absent one decodes to "".
		/// </summary>
		private string _portId = "";
		[ProtoMember(2, IsRequired = false, Name=@"portId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string portId { get { return _portId; } set { _portId = value; } }
		/// <summary>
		/// fireTick is a varint uint. A value of 0 is not written, and it decodes as 0 when the
		/// field is absent.
		/// </summary>
		private uint _fireTick;
		[ProtoMember(3, IsRequired = false, Name=@"fireTick", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fireTick { get { return _fireTick; } set { _fireTick = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name=@"my_factory_info")]
	public class my_factory_info : IExtensible
	{
		private uint _objectId;
		[ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		private uint _level;
		[ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint level { get { return _level; } set { _level = value; } }
		/// <summary>
		/// pos is a nested message. Null means field 3 is not written, and a factory decoded
		/// without field 3 keeps pos null.
		/// </summary>
		private PBCommon.vector2 _pos = null;
		[ProtoMember(3, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBCommon.vector2 pos { get { return _pos; } set { _pos = value; } }
		/// <summary>
		/// facoryId is stored under this name and tag 4. An empty value is not sent and decodes
		/// back as "".
		/// </summary>
		private string _facoryId = "";
		[ProtoMember(4, IsRequired = false, Name=@"facoryId", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string facoryId { get { return _facoryId; } set { _facoryId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name=@"block_pos")]
	public class block_pos : IExtensible
	{
		private PBCommon.vector2 _pos = null;
		[ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBCommon.vector2 pos { get { return _pos; } set { _pos = value; } }
		/// <summary>
		/// isEndPos is written only when true. A block decoded without field 2 reads as false.
		/// </summary>
		private bool _isEndPos;
		[ProtoMember(2, IsRequired = false, Name=@"isEndPos", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isEndPos { get { return _isEndPos; } set { _isEndPos = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Each member travels as its Value integer, for example ot_port as 4. Renaming a member keeps
	/// the wire value, but renumbering it does not.
	/// </summary>
	[ProtoContract(Name=@"object_type")]
	public enum object_type
	{
		[ProtoEnum(Name=@"ot_self", Value=0)]
		ot_self = 0,
		[ProtoEnum(Name=@"ot_player", Value=1)]
		ot_player = 1,
		[ProtoEnum(Name=@"ot_seares", Value=2)]
		ot_seares = 2,
		[ProtoEnum(Name=@"ot_island", Value=3)]
		ot_island = 3,
		[ProtoEnum(Name=@"ot_port", Value=4)]
		ot_port = 4,
		[ProtoEnum(Name=@"ot_guildship", Value=5)]
		ot_guildship = 5
	}

	/// <summary>
	/// Only the value 1 is named. default(object_state) is 0, which matches no member declared
	/// here.
	/// </summary>
	[ProtoContract(Name=@"object_state")]
	public enum object_state
	{
		[ProtoEnum(Name=@"ps_befighting", Value=1)]
		ps_befighting = 1
	}
}
