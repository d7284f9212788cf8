// PBMap lookup of a map target, island owner info and the island defence formation request.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBMap
{
	/// <summary>
	/// Defines the map lookup reply and the island messages as protobuf-net contracts. lookup_ack
	/// combines a PBRetCode result, two nested PBCommon messages, scalar ids and two repeated uint
	/// lists. island_fmt_set_req sends an objectId followed by one nested island_fmt_infos record
	/// that splits island_set_info entries into mysets and osets. island_info_ack pairs an object
	/// id with a guild id.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"lookup_ack")]
	public class lookup_ack : IExtensible
	{
		/// <summary>
		/// Starts at er_system, which matches DefaultValue, so protobuf-net does not write
		/// er_system and a reply without tag 1 reads back as er_system rather than as success.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		/// <summary>
		/// target here and cost at tag 8 are nested messages that start null; each is written only
		/// when non-null and stays null when the reply lacks it, so readers must check both.
		/// </summary>
		private PBCommon.home_info _target = null;
		[ProtoMember(2, IsRequired = false, Name=@"target", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBCommon.home_info target { get { return _target; } set { _target = value; } }
		private uint _cfgId;
		[ProtoMember(3, IsRequired = false, Name=@"cfgId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cfgId { get { return _cfgId; } set { _cfgId = value; } }
		/// <summary>
		/// ot_self is both the initializer and the DefaultValue, so a reply with objType ot_self
		/// omits tag 4 and reads back as ot_self.
		/// </summary>
		private object_type _objType = object_type.ot_self;
		[ProtoMember(4, IsRequired = false, Name=@"objType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(object_type.ot_self)]
		public object_type objType { get { return _objType; } set { _objType = value; } }
		private uint _objIcon;
		[ProtoMember(5, IsRequired = false, Name=@"objIcon", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objIcon { get { return _objIcon; } set { _objIcon = value; } }
		private uint _objectId;
		[ProtoMember(6, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		private uint _objectLevel;
		[ProtoMember(7, IsRequired = false, Name=@"objectLevel", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectLevel { get { return _objectLevel; } set { _objectLevel = value; } }
		private PBCommon.item_info _cost = null;
		[ProtoMember(8, IsRequired = false, Name=@"cost", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBCommon.item_info cost { get { return _cost; } set { _cost = value; } }
		/// <summary>
		/// The repeated uint fields at tags 9 and 10 are not marked packed, so each id is written
		/// with its own tag; a list of 3 ids takes three tag-plus-varint pairs.
		/// </summary>
		private readonly List<uint> _attacker_teckids = new List<uint>();
		[ProtoMember(9, Name=@"attacker_teckids", DataFormat = DataFormat.TwosComplement)]
		public List<uint> attacker_teckids { get { return _attacker_teckids; } }
		private readonly List<uint> _defencer_teckids = new List<uint>();
		[ProtoMember(10, Name=@"defencer_teckids", DataFormat = DataFormat.TwosComplement)]
		public List<uint> defencer_teckids { get { return _defencer_teckids; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Both fields default to 0 and are dropped when 0, so a guildId of 0 and an absent guildId
	/// look the same to the reader.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"island_info_ack")]
	public class island_info_ack : IExtensible
	{
		private uint _objectId;
		[ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		private uint _guildId;
		[ProtoMember(2, IsRequired = false, Name=@"guildId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint guildId { get { return _guildId; } set { _guildId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Where fmt_set_req sends its set_info list directly at tag 2, this message puts one
	/// island_fmt_infos record at tag 2, and when sets is null tag 2 is not written at all.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"island_fmt_set_req")]
	public class island_fmt_set_req : IExtensible
	{
		private uint _objectId;
		[ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		private island_fmt_infos _sets = null;
		[ProtoMember(2, IsRequired = false, Name=@"sets", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public island_fmt_infos sets { get { return _sets; } set { _sets = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// mysets and osets are separate repeated fields at tags 1 and 2, so the receiver tells the two
	/// groups apart only by tag; an entry added to the wrong list is sent under the other tag.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"island_fmt_infos")]
	public class island_fmt_infos : IExtensible
	{
		private readonly List<island_set_info> _mysets = new List<island_set_info>();
		[ProtoMember(1, Name=@"mysets", DataFormat = DataFormat.Default)]
		public List<island_set_info> mysets { get { return _mysets; } }
		private readonly List<island_set_info> _osets = new List<island_set_info>();
		[ProtoMember(2, Name=@"osets", DataFormat = DataFormat.Default)]
		public List<island_set_info> osets { get { return _osets; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Uses the same tags and types as PBGuildShip.set_info (uuid 1, pos 2, playerId 3), so the
	/// bytes of one parse as the other; pos is null when tag 2 is absent.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"island_set_info")]
	public class island_set_info : IExtensible
	{
		private uint _uuid;
		[ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint uuid { get { return _uuid; } set { _uuid = value; } }
		private PBCommon.vector3 _pos = null;
		[ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBCommon.vector3 pos { get { return _pos; } set { _pos = value; } }
		private uint _playerId;
		[ProtoMember(3, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint playerId { get { return _playerId; } set { _playerId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
