/*
 * Declares protobuf-net contracts for battle events. battle_event holds a numeric type, and
 * plane_launch_event and fire_event each nest one as base at tag 1 instead of deriving from it. A
 * receiver therefore reads the type through @base.type and must allow base to be null.
 * plane_launch_event carries a team, a count, level and ship ids, a direction, start and rotation
 * vectors and a list of target positions. fire_event carries a mid-fire flag, ids, damage and
 * penetration amounts, a speed, two path indices that default to -1 and four vectors.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PBBattle
{
	/// <summary>
	/// A type of 0 is not written, so a non-null base with type 0 still appears as an empty nested
	/// message, while a null base does not appear at all.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="battle_event")]
	public class battle_event : global::ProtoBuf.IExtensible
	{
		private uint _type = default(uint);
		private global::ProtoBuf.IExtension extensionObject;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type
		{
			get { return _type; }
			set { _type = value; }
		}
		#region IExtensible
		/// <summary>
		/// Lets protobuf-net keep unknown fields of a battle_event, including when it is nested as
		/// base inside another event.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="plane_launch_event")]
	public class plane_launch_event : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Null until set. This and the two vector fields below are omitted when null and stay null
		/// on a reader that does not see their tags.
		/// </summary>
		private battle_event _base = null;
		/// <summary>
		/// teamid is signed, so a negative team id is representable, at a cost of ten bytes as a
		/// sign-extended varint; 0 is not sent.
		/// </summary>
		private int _teamid = default(int);
		private uint _count = default(uint);
		private uint _levelid = default(uint);
		private uint _shipid = default(uint);
		/// <summary>
		/// dir is an unsigned varint like the ids around it; nothing here bounds its range.
		/// </summary>
		private uint _dir = default(uint);
		private PBCommon.vector3 _start_pos = null;
		private PBCommon.vector3 _rotate = null;
		private global::ProtoBuf.IExtension extensionObject;
		[global::System.ComponentModel.DefaultValue(default(battle_event))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="base", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public battle_event @base
		{
			get { return _base; }
			set { _base = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="teamid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int teamid
		{
			get { return _teamid; }
			set { _teamid = value; }
		}

		/// <summary>
		/// Tag 9, declared between tags 2 and 3 but written in tag order. count is a separate
		/// field, so nothing here forces target_pos to hold count entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PBCommon.vector3> _target_pos = new global::System.Collections.Generic.List<PBCommon.vector3>();
		[global::ProtoBuf.ProtoMember(9, Name="target_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PBCommon.vector3> target_pos
		{
			get { return _target_pos; }
		}

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint count
		{
			get { return _count; }
			set { _count = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="levelid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint levelid
		{
			get { return _levelid; }
			set { _levelid = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="shipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint shipid
		{
			get { return _shipid; }
			set { _shipid = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="dir", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dir
		{
			get { return _dir; }
			set { _dir = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(PBCommon.vector3))]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="start_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PBCommon.vector3 start_pos
		{
			get { return _start_pos; }
			set { _start_pos = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(PBCommon.vector3))]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="rotate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PBCommon.vector3 rotate
		{
			get { return _rotate; }
			set { _rotate = value; }
		}

		
		#region IExtensible
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
	
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="fire_event")]
	public class fire_event : global::ProtoBuf.IExtensible
	{
		private battle_event _base = null;
		/// <summary>
		/// A bool goes out as a varint 0 or 1; false matches the default and is not written.
		/// </summary>
		private bool _isMidFire = default(bool);
		private uint _targetType = default(uint);
		private uint _skillLevelID = default(uint);
		/// <summary>
		/// Damage and penetration are unsigned, so they cannot carry a negative amount; each is
		/// omitted at 0.
		/// </summary>
		private uint _fireObjectDamage = default(uint);
		private uint _fireObjectPenetrating = default(uint);
		private uint _damageUnitID = default(uint);
		/// <summary>
		/// Sent as four fixed bytes under tag 8; a speed of exactly 0 is not written.
		/// </summary>
		private float _speedFloat = default(float);
		/// <summary>
		/// Starts at -1, and the DefaultValue is also -1, so -1 is the value that is never written.
		/// A sender leaving the path at -1 sends no tag 9 and the reader gets -1, while 0 is sent
		/// as a real value. Changing the initializer without the attribute, or the reverse, would
		/// make an omitted field read back differently from what was sent.
		/// </summary>
		private int _fireObjectPath = (int)-1;
		/// <summary>
		/// targetObjectPath follows the same -1 convention at tag 10.
		/// </summary>
		private int _targetObjectPath = (int)-1;
		/// <summary>
		/// Four independent nested vectors, each null until set, omitted when null and left null on
		/// a reader that does not see its tag.
		/// </summary>
		private PBCommon.vector3 _firePosition = null;
		private PBCommon.vector3 _fireStartPos = null;
		private PBCommon.vector3 _fireStartDir = null;
		private PBCommon.vector3 _subfireDir = null;
		private global::ProtoBuf.IExtension extensionObject;
		[global::System.ComponentModel.DefaultValue(default(battle_event))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="base", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public battle_event @base
		{
			get { return _base; }
			set { _base = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="isMidFire", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public bool isMidFire
		{
			get { return _isMidFire; }
			set { _isMidFire = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="targetType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint targetType
		{
			get { return _targetType; }
			set { _targetType = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="skillLevelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint skillLevelID
		{
			get { return _skillLevelID; }
			set { _skillLevelID = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="fireObjectDamage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint fireObjectDamage
		{
			get { return _fireObjectDamage; }
			set { _fireObjectDamage = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="fireObjectPenetrating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fireObjectPenetrating
		{
			get { return _fireObjectPenetrating; }
			set { _fireObjectPenetrating = value; }
		}
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="damageUnitID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint damageUnitID
		{
			get { return _damageUnitID; }
			set { _damageUnitID = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(float))]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="speedFloat", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float speedFloat
		{
			get { return _speedFloat; }
			set { _speedFloat = value; }
		}
		[global::System.ComponentModel.DefaultValue((int)-1)]
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="fireObjectPath", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int fireObjectPath
		{
			get { return _fireObjectPath; }
			set { _fireObjectPath = value; }
		}
		[global::System.ComponentModel.DefaultValue((int)-1)]
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="targetObjectPath", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int targetObjectPath
		{
			get { return _targetObjectPath; }
			set { _targetObjectPath = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(PBCommon.vector3))]
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name="firePosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PBCommon.vector3 firePosition
		{
			get { return _firePosition; }
			set { _firePosition = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(PBCommon.vector3))]
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name="fireStartPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PBCommon.vector3 fireStartPos
		{
			get { return _fireStartPos; }
			set { _fireStartPos = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(PBCommon.vector3))]
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name="fireStartDir", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PBCommon.vector3 fireStartDir
		{
			get { return _fireStartDir; }
			set { _fireStartDir = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(PBCommon.vector3))]
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name="subfireDir", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public PBCommon.vector3 subfireDir
		{
			get { return _subfireDir; }
			set { _subfireDir = value; }
		}

		
		#region IExtensible
		/// <summary>
		/// Same lazy extension store as the other events; on read, any field whose tag is not 1 to
		/// 14 lands here and is written back on the next serialization.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
		#endregion
	}
}
