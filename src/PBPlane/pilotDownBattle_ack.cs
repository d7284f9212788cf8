// PBPlane.pilotDownBattle_ack: reply to taking a pilot out of battle.
using System;
using ProtoBuf;
namespace PBPlane
{
	[Serializable]
	[ProtoContract(Name=@"pilotDownBattle_ack")]
	public class pilotDownBattle_ack : IExtensible
	{
		/// <summary>
		/// The er_system initializer matches DefaultValue, so a reply without field 1 decodes as
		/// er_system instead of 0.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		/// <summary>
		/// pilotUuid is a varint uint. A value of 0 is omitted on the wire and decodes as 0.
		/// </summary>
		private uint _pilotUuid;
		[ProtoMember(2, IsRequired = false, Name=@"pilotUuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pilotUuid { get { return _pilotUuid; } set { _pilotUuid = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
