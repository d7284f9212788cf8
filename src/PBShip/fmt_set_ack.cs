/*
 * Reply message carrying ret plus fmtId and nowFightFmtId as optional fields under tags 1 to 3.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="fmt_set_ack")]
	public class fmt_set_ack : IExtensible
	{
		private uint _fmtId;
		private uint _nowFightFmtId;
		private IExtension extensionObject;
		/// <summary>
		/// The field initializer and DefaultValue are both er_system, so that value is never
		/// serialized and a reply with no field 1 reads back as er_system.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		[ProtoMember(1, IsRequired = false, Name="ret", DataFormat = DataFormat.TwosComplement)]
		public PBRetCode.ret_code ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		[ProtoMember(2, IsRequired = false, Name="fmtId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fmtId
		{
			get { return _fmtId; }
			set { _fmtId = value; }
		}
		/// <summary>
		/// Zero is the default and is omitted, so to the reader a zero nowFightFmtId looks the same
		/// as a missing one.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(3, IsRequired = false, Name="nowFightFmtId", DataFormat = DataFormat.TwosComplement)]
		public uint nowFightFmtId
		{
			get { return _nowFightFmtId; }
			set { _nowFightFmtId = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
