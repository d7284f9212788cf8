// PBPlane.clearCDProducePlane_ack: reply to skipping a plane production cooldown.
using System;
using ProtoBuf;
namespace PBPlane
{
	[Serializable]
	[ProtoContract(Name=@"clearCDProducePlane_ack")]
	public class clearCDProducePlane_ack : IExtensible
	{
		/// <summary>
		/// ret begins as er_system, matching DefaultValue. An omitted field 1 therefore decodes as
		/// er_system, and a sent er_system is never written.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name=@"ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret { get { return _ret; } set { _ret = value; } }
		/// <summary>
		/// hangarUuid is a varint uint and is left off the wire when 0.
		/// </summary>
		private uint _hangarUuid;
		[ProtoMember(2, IsRequired = false, Name=@"hangarUuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hangarUuid { get { return _hangarUuid; } set { _hangarUuid = value; } }
		/// <summary>
		/// cd is optional with a default of 0. A reply carrying cd 0 sends no field 3 and decodes
		/// back as 0.
		/// </summary>
		private uint _cd;
		[ProtoMember(3, IsRequired = false, Name=@"cd", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint cd { get { return _cd; } set { _cd = value; } }
		/// <summary>
		/// pCount is a varint uint. A count of 0 is not written, and it decodes as 0 when absent.
		/// </summary>
		private uint _pCount;
		[ProtoMember(4, IsRequired = false, Name=@"pCount", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pCount { get { return _pCount; } set { _pCount = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
