// PBPlane.pilotOnBattle_ack: reply to putting a pilot into a hangar.
using System;
using ProtoBuf;
namespace PBPlane
{
	[Serializable]
	[ProtoContract(Name=@"pilotOnBattle_ack")]
	public class pilotOnBattle_ack : IExtensible
	{
		/// <summary>
		/// ret starts at er_system, the value DefaultValue names. A missing field 1 therefore
		/// decodes as er_system, and er_system itself is never written.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		/// <summary>
		/// pilotUuid is a varint uint that is not sent when 0.
		/// </summary>
		private uint _pilotUuid;
		[ProtoMember(2, IsRequired = false, Name=@"pilotUuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pilotUuid { get { return _pilotUuid; } set { _pilotUuid = value; } }
		/// <summary>
		/// oldPilotUuid decodes as 0 when field 3 is absent, so a reply with no old pilot and one
		/// whose old pilot id is 0 look the same.
		/// </summary>
		private uint _oldPilotUuid;
		[ProtoMember(3, IsRequired = false, Name=@"oldPilotUuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint oldPilotUuid { get { return _oldPilotUuid; } set { _oldPilotUuid = value; } }
		/// <summary>
		/// hangarUuid is a varint uint. A value of 0 is not written.
		/// </summary>
		private uint _hangarUuid;
		[ProtoMember(4, IsRequired = false, Name=@"hangarUuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hangarUuid { get { return _hangarUuid; } set { _hangarUuid = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
