/*
 * Reply with ret at tag 1 and uuid at tag 2.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="shipUpCancel_ack")]
	public class shipUpCancel_ack : IExtensible
	{
		private uint _uuid;
		private IExtension extensionObject;
		/// <summary>
		/// Starts as er_system, equal to its DefaultValue, so that value is never written and a
		/// reply lacking ret reads as er_system.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		
		[ProtoMember(1, IsRequired = false, Name="ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name="uuid", DataFormat = DataFormat.TwosComplement)]
		public uint uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
