// PBPlane.cancelProducePlane_ack: reply to cancelling plane production.
using System;
using ProtoBuf;
namespace PBPlane
{
	[Serializable]
	[ProtoContract(Name=@"cancelProducePlane_ack")]
	public class cancelProducePlane_ack : IExtensible
	{
		/// <summary>
		/// The er_system initializer equals DefaultValue. A reply without field 1 decodes as
		/// er_system, not 0.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		/// <summary>
		/// hangarUuid is a varint uint. A value of 0 is not sent and decodes as 0 when the field is
		/// absent.
		/// </summary>
		private uint _hangarUuid;
		[ProtoMember(2, IsRequired = false, Name=@"hangarUuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hangarUuid { get { return _hangarUuid; } set { _hangarUuid = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
