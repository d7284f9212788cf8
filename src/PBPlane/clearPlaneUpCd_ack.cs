// PBPlane.clearPlaneUpCd_ack: reply to skipping a plane upgrade cooldown.
using System;
using ProtoBuf;
namespace PBPlane
{
	[Serializable]
	[ProtoContract(Name=@"clearPlaneUpCd_ack")]
	public class clearPlaneUpCd_ack : IExtensible
	{
		/// <summary>
		/// ret is initialized to er_system, the same value DefaultValue names. A missing field 1
		/// decodes as er_system rather than 0.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		/// <summary>
		/// planeId is a varint uint. A value of 0 is omitted and reads back as 0.
		/// </summary>
		private uint _planeId;
		[ProtoMember(2, IsRequired = false, Name=@"planeId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint planeId { get { return _planeId; } set { _planeId = value; } }
		/// <summary>
		/// cd is written only when non-zero. A reply with no field 3 decodes with cd 0.
		/// </summary>
		private uint _cd;
		[ProtoMember(3, IsRequired = false, Name=@"cd", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cd { get { return _cd; } set { _cd = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
