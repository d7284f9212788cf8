// PBFight.fight_end_ack: result of a finished fight.
using System;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// Has the same ret field 1 as fight_ack, plus a nested message_result as field 2.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"fight_end_ack")]
	public class fight_end_ack : IExtensible
	{
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		/// <summary>
		/// Null by default, and a null value is not written. A reply without a result therefore
		/// reads back with result == null, so check it before reading losses or MVPs.
		/// </summary>
		private message_result _result = null;
		[ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public message_result result { get { return _result; } set { _result = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
