// PBPlane.unlock_tz_ack: reply to unlocking a plane skin.
using System;
using ProtoBuf;
namespace PBPlane
{
	[Serializable]
	[ProtoContract(Name=@"unlock_tz_ack")]
	public class unlock_tz_ack : IExtensible
	{
		/// <summary>
		/// ret starts at er_system, as DefaultValue states. A reply that omits field 1 decodes as
		/// er_system rather than 0.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		/// <summary>
		/// tplId is a varint uint. A value of 0 is not written and reads back as 0.
		/// </summary>
		private uint _tplId;
		[ProtoMember(2, IsRequired = false, Name=@"tplId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint tplId { get { return _tplId; } set { _tplId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
