// PBFight.message_result: losses, survivors, techs and MVPs of a fight.
using System;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// Each nested member is null by default and omitted when null, so a reader must null-check
	/// each of the seven sub-messages before use. The two scalars read back as 0 when absent.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"message_result")]
	public class message_result : IExtensible
	{
		/// <summary>
		/// Attacker losses count planes per id, while defencer_loss lists ship ids, so the two
		/// sides are totalled differently.
		/// </summary>
		private message_attacker_loss _attacker_loss = null;
		[ProtoMember(1, IsRequired = false, Name=@"attacker_loss", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public message_attacker_loss attacker_loss { get { return _attacker_loss; } set { _attacker_loss = value; } }
		private message_defencer_loss _defencer_loss = null;
		[ProtoMember(2, IsRequired = false, Name=@"defencer_loss", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public message_defencer_loss defencer_loss { get { return _defencer_loss; } set { _defencer_loss = value; } }
		/// <summary>
		/// Survivors are recorded only for the defender; there is no field for attacker survivors.
		/// </summary>
		private message_defencer_live _defencer_live = null;
		[ProtoMember(3, IsRequired = false, Name=@"defencer_live", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public message_defencer_live defencer_live { get { return _defencer_live; } set { _defencer_live = value; } }
		/// <summary>
		/// Both tech lists share the message_tecks type; only the field numbers 4 and 5 tell the
		/// sides apart.
		/// </summary>
		private message_tecks _attacker_teckids = null;
		[ProtoMember(4, IsRequired = false, Name=@"attacker_teckids", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public message_tecks attacker_teckids { get { return _attacker_teckids; } set { _attacker_teckids = value; } }
		private message_tecks _defencer_teckids = null;
		[ProtoMember(5, IsRequired = false, Name=@"defencer_teckids", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public message_tecks defencer_teckids { get { return _defencer_teckids; } set { _defencer_teckids = value; } }
		private message_mvp _attacker_mvp = null;
		[ProtoMember(6, IsRequired = false, Name=@"attacker_mvp", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public message_mvp attacker_mvp { get { return _attacker_mvp; } set { _attacker_mvp = value; } }
		private message_mvp _defencer_mvp = null;
		[ProtoMember(7, IsRequired = false, Name=@"defencer_mvp", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public message_mvp defencer_mvp { get { return _defencer_mvp; } set { _defencer_mvp = value; } }
		/// <summary>
		/// attacker_totalHurt is a fixed four-byte float while defencer_addHpPer is an unsigned
		/// varint. The first can hold 0.5, but the second holds only whole non-negative numbers
		/// such as 50.
		/// </summary>
		private float _attacker_totalHurt;
		[ProtoMember(8, IsRequired = false, Name=@"attacker_totalHurt", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float attacker_totalHurt { get { return _attacker_totalHurt; } set { _attacker_totalHurt = value; } }
		private uint _defencer_addHpPer;
		[ProtoMember(9, IsRequired = false, Name=@"defencer_addHpPer", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint defencer_addHpPer { get { return _defencer_addHpPer; } set { _defencer_addHpPer = value; } }
		/// <summary>
		/// Keeps unknown field numbers read from the wire, so serializing this result again does
		/// not drop them.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
