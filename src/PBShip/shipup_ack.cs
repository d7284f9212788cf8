/*
 * Reply with ret, cd and uuid at tags 1 to 3; its uuid corresponds to the only field of
 * shipup_req.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="shipup_ack")]
	public class shipup_ack : IExtensible
	{
		private uint _cd;
		private uint _uuid;
		private IExtension extensionObject;
		/// <summary>
		/// Declared last yet tagged 1; it is initialized to er_system to match DefaultValue, so an
		/// absent ret reads as er_system.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name="ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		/// <summary>
		/// cd is an unsigned varint, and zero is omitted on write.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="cd", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cd
		{
			get { return _cd; }
			set { _cd = value; }
		}
		[ProtoMember(3, IsRequired = false, Name="uuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
