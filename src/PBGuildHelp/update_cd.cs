// PBGuildHelp.update_cd_bc_ack: new upgrade end time after guild help, and the help type enum.
using System;
using ProtoBuf;
namespace PBGuildHelp
{
	/// <summary>
	/// Sends id, a guild_help_type and overTime as varints under tags 1 to 3. Each field is left
	/// out when it equals its default, so an entry with id 0, type help_ship and overTime 0 is an
	/// empty message.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"update_cd_bc_ack")]
	public class update_cd_bc_ack : IExtensible
	{
		private uint _id;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		private guild_help_type _type = guild_help_type.help_ship;
		[ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(guild_help_type.help_ship)]
		public guild_help_type type { get { return _type; } set { _type = value; } }
		private uint _overTime;
		[ProtoMember(3, IsRequired = false, Name=@"overTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint overTime { get { return _overTime; } set { _overTime = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[ProtoContract(Name=@"guild_help_type")]
	public enum guild_help_type
	{
		/// <summary>
		/// The ProtoEnum Value 1 is the number written on the wire; there is no member for 0, so
		/// default(guild_help_type) is not a named value of this enum.
		/// </summary>
		[ProtoEnum(Name=@"help_ship", Value=1)]
		help_ship = 1
	}
}
