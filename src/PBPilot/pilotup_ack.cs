// PBPilot.pilotup_ack: reply to a pilot upgrade.
using System;
using ProtoBuf;
namespace PBPilot
{
	[Serializable]
	[ProtoContract(Name=@"pilotup_ack")]
	public class pilotup_ack : IExtensible
	{
		/// <summary>
		/// ret starts at er_system, and DefaultValue names the same value. A reply that omits field
		/// 1 therefore decodes as er_system rather than 0, and a sender whose ret is er_system
		/// writes nothing for it.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		/// <summary>
		/// pilotUuid is a varint uint. A value of 0 is not written, so 0 and an absent field look
		/// the same on decoding.
		/// </summary>
		private uint _pilotUuid;
		[ProtoMember(2, IsRequired = false, Name=@"pilotUuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pilotUuid { get { return _pilotUuid; } set { _pilotUuid = value; } }
		/// <summary>
		/// newPilotId follows the same rule. It decodes as 0 when field 3 is absent.
		/// </summary>
		private uint _newPilotId;
		[ProtoMember(3, IsRequired = false, Name=@"newPilotId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint newPilotId { get { return _newPilotId; } set { _newPilotId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
