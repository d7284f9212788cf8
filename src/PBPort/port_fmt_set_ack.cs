/*
 * Reply message holding only a ret code, with any unknown fields kept in extensionObject.
 */
using System;
using ProtoBuf;
namespace PBPort
{
	[Serializable]
	[ProtoContract(Name="port_fmt_set_ack")]
	public class port_fmt_set_ack : IExtensible
	{
		private IExtension extensionObject;
		/// <summary>
		/// Initialized to er_system, the same as its DefaultValue, so er_system is never written
		/// and a reply without field 1 reads back as er_system.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name="ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
