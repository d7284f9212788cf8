// PBGuild guild home, search, join, create, leave and member replies (ret is PBCommon.ret_code).
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBGuild
{
	/// <summary>
	/// Defines the guild replies and notifications as protobuf-net contracts. Each _ack class
	/// carries a PBCommon.ret_code at tag 1 whose initializer and DefaultValue are both rc_ok, so
	/// protobuf-net leaves an rc_ok result off the wire and a reader that finds no tag 1 sees
	/// rc_ok. guild_member_ack nests member_info entries, user_guild_notify pairs a guild id with a
	/// PBCommon.guild_title, and top_info declares no fields. Each instance keeps fields it does
	/// not declare in its own extension object.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"create_ack")]
	public class create_ack : IExtensible
	{
		/// <summary>
		/// The initializer must stay equal to the DefaultValue below: protobuf-net does not write a
		/// value equal to DefaultValue, and on read an absent field leaves the initializer in
		/// place, so a mismatch would turn a sent rc_ok into a different value after a round trip.
		/// </summary>
		private PBCommon.ret_code _ret = PBCommon.ret_code.rc_ok;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBCommon.ret_code.rc_ok)]
		public PBCommon.ret_code ret { get { return _ret; } set { _ret = value; } }
		private IExtension extensionObject;
		/// <summary>
		/// The extension buffer is created on the first call with createIfMissing true; it holds
		/// any tags this class does not declare so they are written back out when the instance is
		/// serialized again.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// hasGuild and guildId travel as separate fields whose defaults, false and 0, are not written,
	/// so a reply with rc_ok, no guild and id 0 serializes to zero bytes.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"guild_home_ack")]
	public class guild_home_ack : IExtensible
	{
		private PBCommon.ret_code _ret = PBCommon.ret_code.rc_ok;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBCommon.ret_code.rc_ok)]
		public PBCommon.ret_code ret { get { return _ret; } set { _ret = value; } }
		private bool _hasGuild;
		[ProtoMember(2, IsRequired = false, Name=@"hasGuild", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hasGuild { get { return _hasGuild; } set { _hasGuild = value; } }
		private uint _guildId;
		[ProtoMember(3, IsRequired = false, Name=@"guildId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint guildId { get { return _guildId; } set { _guildId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Carries only the result code, so an rc_ok reply serializes to zero bytes.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"search_ack")]
	public class search_ack : IExtensible
	{
		private PBCommon.ret_code _ret = PBCommon.ret_code.rc_ok;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBCommon.ret_code.rc_ok)]
		public PBCommon.ret_code ret { get { return _ret; } set { _ret = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// This property and its wire name are spelled GuildId, unlike guildId in guild_home_ack;
	/// protobuf-net matches by tag 2, so the spelling does not change the bytes.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"join_ack")]
	public class join_ack : IExtensible
	{
		private PBCommon.ret_code _ret = PBCommon.ret_code.rc_ok;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBCommon.ret_code.rc_ok)]
		public PBCommon.ret_code ret { get { return _ret; } set { _ret = value; } }
		private uint _GuildId;
		[ProtoMember(2, IsRequired = false, Name=@"GuildId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint GuildId { get { return _GuildId; } set { _GuildId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Result-only reply with the same shape as search_ack.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"guild_unjoin_ack")]
	public class guild_unjoin_ack : IExtensible
	{
		private PBCommon.ret_code _ret = PBCommon.ret_code.rc_ok;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBCommon.ret_code.rc_ok)]
		public PBCommon.ret_code ret { get { return _ret; } set { _ret = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Sends ret at tag 1 and a repeated member_info at tag 2; each entry is written as its own
	/// length-prefixed tag-2 record in list order, and that order is kept on read.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"guild_member_ack")]
	public class guild_member_ack : IExtensible
	{
		private PBCommon.ret_code _ret = PBCommon.ret_code.rc_ok;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBCommon.ret_code.rc_ok)]
		public PBCommon.ret_code ret { get { return _ret; } set { _ret = value; } }
		private readonly List<member_info> _minfos = new List<member_info>();
		[ProtoMember(2, Name=@"minfos", DataFormat = DataFormat.Default)]
		public List<member_info> minfos { get { return _minfos; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name=@"member_info")]
	public class member_info : IExtensible
	{
		/// <summary>
		/// title is a plain uint here, while user_guild_notify types its title as
		/// PBCommon.guild_title; both are varints, so the numbers on the wire match, but this field
		/// accepts any uint.
		/// </summary>
		private uint _title;
		[ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint title { get { return _title; } set { _title = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable]
	[ProtoContract(Name=@"user_guild_notify")]
	public class user_guild_notify : IExtensible
	{
		private uint _guildId;
		[ProtoMember(1, IsRequired = false, Name=@"guildId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint guildId { get { return _guildId; } set { _guildId = value; } }
		/// <summary>
		/// Initializer and DefaultValue are both gp_member, so a notify carrying gp_member omits
		/// tag 2 and a reader falls back to gp_member.
		/// </summary>
		private PBCommon.guild_title _title = PBCommon.guild_title.gp_member;
		[ProtoMember(2, IsRequired = false, Name=@"title", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBCommon.guild_title.gp_member)]
		public PBCommon.guild_title title { get { return _title; } set { _title = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Declares no fields, so any data it receives lands only in the extension object.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"top_info")]
	public class top_info : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
