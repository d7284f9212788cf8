/*
 * Reply carrying ret plus uuid, cd and useType. clearShipUpCd_req sends uuid and useType at tags 1
 * and 2, while here they sit at tags 2 and 4, so code must match fields by name, not by number.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="clearShipUpCd_ack")]
	public class clearShipUpCd_ack : IExtensible
	{
		private uint _uuid;
		private uint _cd;
		private uint _useType;
		private IExtension extensionObject;
		/// <summary>
		/// Defaults to er_system both in code and in DefaultValue, so a ret of er_system is left
		/// off the wire and is read back from its absence.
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
		/// <summary>
		/// TwosComplement encodes these uints as plain varints; zero is the DefaultValue and is
		/// skipped when writing.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(3, IsRequired = false, Name="cd", DataFormat = DataFormat.TwosComplement)]
		public uint cd
		{
			get { return _cd; }
			set { _cd = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name="useType", DataFormat = DataFormat.TwosComplement)]
		public uint useType
		{
			get { return _useType; }
			set { _useType = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
