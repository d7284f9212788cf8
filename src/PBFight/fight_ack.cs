// PBFight.fight_ack: the server accepts a fight; fightId goes back in fight_end_req.
using System;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// ret is field 1 and fightId is field 2; a member equal to its default is left off the wire
	/// when written.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"fight_ack")]
	public class fight_ack : IExtensible
	{
		/// <summary>
		/// Starts as er_system, and er_system is also the DefaultValue, so a reply that carries no
		/// ret field reads back as er_system, not as any other code.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		private uint _fightId;
		[ProtoMember(2, IsRequired = false, Name=@"fightId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fightId { get { return _fightId; } set { _fightId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
