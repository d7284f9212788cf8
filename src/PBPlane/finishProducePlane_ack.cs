// PBPlane.finishProducePlane_ack: plane production finished in one hangar.
using System;
using ProtoBuf;
namespace PBPlane
{
	[Serializable]
	[ProtoContract(Name=@"finishProducePlane_ack")]
	public class finishProducePlane_ack : IExtensible
	{
		/// <summary>
		/// hangarUuid is a varint uint. A value of 0 is not written and decodes as 0 when absent.
		/// </summary>
		private uint _hangarUuid;
		[ProtoMember(1, IsRequired = false, Name=@"hangarUuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hangarUuid { get { return _hangarUuid; } set { _hangarUuid = value; } }
		/// <summary>
		/// pCount follows the same rule. A count of 0 sends no field 2.
		/// </summary>
		private uint _pCount;
		[ProtoMember(2, IsRequired = false, Name=@"pCount", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint pCount { get { return _pCount; } set { _pCount = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
