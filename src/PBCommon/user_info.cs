// PBCommon.user_info and skill_info: the player record sent at login, and one skill of a ship, plane or pilot.
using System;
using ProtoBuf;
namespace PBCommon
{
	/// <summary>
	/// Two unsigned varint fields, id as field 1 and uuid as field 2. A value of 0 equals the
	/// declared default and is left off the wire, so a reader cannot tell 0 from absent.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"skill_info")]
	public class skill_info : IExtensible
	{
		private uint _id;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private uint _uuid;
		[ProtoMember(2, IsRequired = false, Name=@"uuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint uuid { get { return _uuid; } set { _uuid = value; } }
		/// <summary>
		/// Holds any field numbers read from the wire that this class does not declare, so they
		/// survive a read-and-write round trip. Extensible creates it lazily only when
		/// createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Field numbers 1 to 17 fix the wire layout. Renaming a property is harmless, but renumbering
	/// or retyping one breaks data already written.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"user_info")]
	public class user_info : IExtensible
	{
		/// <summary>
		/// TwosComplement writes ints as plain varints, so a negative value such as -1 takes ten
		/// bytes rather than the one byte a zigzag format would use.
		/// </summary>
		private int _userId;
		[ProtoMember(1, IsRequired = false, Name=@"userId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int userId { get { return _userId; } set { _userId = value; } }
		/// <summary>
		/// Starts as the empty string, which matches the DefaultValue, so a name that was never
		/// sent reads back as "" rather than null.
		/// </summary>
		private string _userName = "";
		[ProtoMember(2, IsRequired = false, Name=@"userName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string userName { get { return _userName; } set { _userName = value; } }
		/// <summary>
		/// level, exp and the other int counters below are omitted when 0 and read back as 0 when
		/// absent.
		/// </summary>
		private int _level;
		[ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level { get { return _level; } set { _level = value; } }
		private int _exp;
		[ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exp { get { return _exp; } set { _exp = value; } }
		private int _diamond;
		[ProtoMember(5, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int diamond { get { return _diamond; } set { _diamond = value; } }
		private int _iron;
		[ProtoMember(6, IsRequired = false, Name=@"iron", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iron { get { return _iron; } set { _iron = value; } }
		private int _oil;
		[ProtoMember(7, IsRequired = false, Name=@"oil", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int oil { get { return _oil; } set { _oil = value; } }
		private int _fuel;
		[ProtoMember(8, IsRequired = false, Name=@"fuel", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fuel { get { return _fuel; } set { _fuel = value; } }
		private int _fight_value;
		[ProtoMember(9, IsRequired = false, Name=@"fight_value", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fight_value { get { return _fight_value; } set { _fight_value = value; } }
		private int _firstpaystatus;
		[ProtoMember(10, IsRequired = false, Name=@"firstpaystatus", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int firstpaystatus { get { return _firstpaystatus; } set { _firstpaystatus = value; } }
		private int _guildId;
		[ProtoMember(11, IsRequired = false, Name=@"guildId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guildId { get { return _guildId; } set { _guildId = value; } }
		/// <summary>
		/// The initializer and the DefaultValue must agree. gp_member (3) is never written, so a
		/// missing field reads back as gp_member, and only gp_leader (1) appears on the wire.
		/// </summary>
		private guild_title _title = guild_title.gp_member;
		[ProtoMember(12, IsRequired = false, Name=@"title", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(guild_title.gp_member)]
		public guild_title title { get { return _title; } set { _title = value; } }
		/// <summary>
		/// Like userName, an empty honor string equals the default and is not sent.
		/// </summary>
		private string _honor = "";
		[ProtoMember(13, IsRequired = false, Name=@"honor", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string honor { get { return _honor; } set { _honor = value; } }
		/// <summary>
		/// FixedSize stores the float in four bytes; 0.0 is the default and is omitted.
		/// </summary>
		private float _speed;
		[ProtoMember(14, IsRequired = false, Name=@"speed", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float speed { get { return _speed; } set { _speed = value; } }
		/// <summary>
		/// Bools go out as varint 1 when true; false matches the default and is not written.
		/// </summary>
		private bool _isChangeName;
		[ProtoMember(15, IsRequired = false, Name=@"isChangeName", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isChangeName { get { return _isChangeName; } set { _isChangeName = value; } }
		private bool _isChangeIcon;
		[ProtoMember(16, IsRequired = false, Name=@"isChangeIcon", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isChangeIcon { get { return _isChangeIcon; } set { _isChangeIcon = value; } }
		/// <summary>
		/// A signed 32-bit int, so it holds values only up to 2147483647; 0 is omitted.
		/// </summary>
		private int _createTime;
		[ProtoMember(17, IsRequired = false, Name=@"createTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int createTime { get { return _createTime; } set { _createTime = value; } }
		/// <summary>
		/// The same unknown-field store as in skill_info, one per instance.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Only the values 1 and 3 are declared. default(guild_title) is 0 and names no member, which
	/// title avoids by starting at gp_member.
	/// </summary>
	[ProtoContract(Name=@"guild_title")]
	public enum guild_title
	{
		[ProtoEnum(Name=@"gp_leader", Value=1)]
		gp_leader = 1,
		[ProtoEnum(Name=@"gp_member", Value=3)]
		gp_member = 3
	}

	/// <summary>
	/// PBCommon.ret_code is a different type from the PBRetCode.ret_code used by the fight
	/// messages, so the two cannot be mixed without a cast.
	/// </summary>
	[ProtoContract(Name=@"ret_code")]
	public enum ret_code
	{
		[ProtoEnum(Name=@"rc_ok", Value=0)]
		rc_ok = 0
	}
}
