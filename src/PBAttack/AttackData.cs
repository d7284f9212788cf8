/*
 * Declares protobuf-net contracts for scene and world-map data. battle_ship_data gives a model
 * level id and a position; aircraft_carrier_data nests one battle_ship_data under parent and adds
 * a list of plane_stand_item slots; scene_load_data gathers carriers and plain ships in two
 * separate lists. The remaining messages each carry a few scalars: a user id; a world-map ship's
 * coordinate, speed and attack distance; and a working plane's level id. A reader walks
 * carrier[i].parent for a carrier's ship fields and ships[i] for the others, checking every nested
 * message for null, since an unset nested message is simply absent from the wire.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBAttack
{
	/// <summary>
	/// One plane slot. All three members are uint varints that default to 0, and any member at 0 is
	/// left out, so a slot with plane_cur_num 0 still sends its two ids.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="plane_stand_item")]
	public class plane_stand_item : global::ProtoBuf.IExtensible
	{
		private uint _plane_stand_level_id = default(uint);
		private uint _plane_id = default(uint);
		private uint _plane_cur_num = default(uint);
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="plane_stand_level_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint plane_stand_level_id
		{
			get { return _plane_stand_level_id; }
			set { _plane_stand_level_id = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="plane_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint plane_id
		{
			get { return _plane_id; }
			set { _plane_id = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="plane_cur_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint plane_cur_num
		{
			get { return _plane_cur_num; }
			set { _plane_cur_num = value; }
		}
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="battle_ship_data")]
	public class battle_ship_data : global::ProtoBuf.IExtensible
	{
		private uint _model_level_id = default(uint);
		/// <summary>
		/// PBCommon.vector3 is a nested message that starts null. A null pos is not written, and a
		/// reader that finds no tag 2 keeps null, so code placing a ship must handle a missing
		/// position.
		/// </summary>
		private PBCommon.vector3 _pos = null;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="model_level_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint model_level_id
		{
			get { return _model_level_id; }
			set { _model_level_id = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(PBCommon.vector3))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PBCommon.vector3 pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="aircraft_carrier_data")]
	public class aircraft_carrier_data : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The carrier embeds a whole battle_ship_data at tag 1 instead of deriving from it, so its
		/// model level id and position are read through parent, which is null when the sender left
		/// it unset.
		/// </summary>
		private battle_ship_data _parent = null;
		private global::ProtoBuf.IExtension extensionObject;
		[global::System.ComponentModel.DefaultValue(default(battle_ship_data))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="parent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public battle_ship_data parent
		{
			get { return _parent; }
			set { _parent = value; }
		}

		/// <summary>
		/// Filled by adding items through the getter, so deserializing into a reused instance
		/// without clearing it accumulates slots; an empty list sends nothing and reads back empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<plane_stand_item> _planeInfo = new global::System.Collections.Generic.List<plane_stand_item>();
		[global::ProtoBuf.ProtoMember(2, Name="planeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<plane_stand_item> planeInfo
		{
			get { return _planeInfo; }
		}

		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="req_user_game_content")]
	public class req_user_game_content : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// No initializer, but a uint field already starts at 0, which agrees with the
		/// DefaultValue, so a user_id of 0 is not sent and reads back as 0.
		/// </summary>
		private uint _user_id;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="user_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint user_id
		{
			get { return _user_id; }
			set { _user_id = value; }
		}
		
		
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="scene_load_data")]
	public class scene_load_data : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The two lists are independent repeated fields. A carrier's ship data lives in
		/// carrier[i].parent, and nothing here keeps the same ship from also being added to ships.
		/// </summary>
		private readonly global::System.Collections.Generic.List<aircraft_carrier_data> _carrier = new global::System.Collections.Generic.List<aircraft_carrier_data>();
		[global::ProtoBuf.ProtoMember(1, Name="carrier", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<aircraft_carrier_data> carrier
		{
			get { return _carrier; }
		}

		private readonly global::System.Collections.Generic.List<battle_ship_data> _ships = new global::System.Collections.Generic.List<battle_ship_data>();
		[global::ProtoBuf.ProtoMember(2, Name="ships", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<battle_ship_data> ships
		{
			get { return _ships; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="worldmap_myship_data")]
	public class worldmap_myship_data : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null by default and omitted when null, so cood can be missing after a read.
		/// </summary>
		private PBCommon.vector2 _cood = null;
		private float _speed = default(float);
		/// <summary>
		/// Left without an initializer; a float field starts at 0, matching the DefaultValue on
		/// attack_dis.
		/// </summary>
		private float _attack_dis;
		private global::ProtoBuf.IExtension extensionObject;
		[global::System.ComponentModel.DefaultValue(default(PBCommon.vector2))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="cood", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PBCommon.vector2 cood
		{
			get { return _cood; }
			set { _cood = value; }
		}
		/// <summary>
		/// A float is always four fixed bytes on the wire, which FixedSize states outright. 0 is
		/// omitted and reads back as 0, while any nonzero speed costs five bytes with its tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float speed
		{
			get { return _speed; }
			set { _speed = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="attack_dis", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float attack_dis
		{
			get { return _attack_dis; }
			set { _attack_dis = value; }
		}

		
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}

	/// <summary>
	/// With level_id at 0 this message serializes to nothing.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="working_plane_data")]
	public class working_plane_data : global::ProtoBuf.IExtensible
	{
		private uint _level_id;
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="level_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint level_id
		{
			get { return _level_id; }
			set { _level_id = value; }
		}
		
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
