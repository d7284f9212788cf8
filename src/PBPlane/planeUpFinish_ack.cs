// PBPlane.planeUpFinish_ack: a plane upgrade finished.
using System;
using ProtoBuf;
namespace PBPlane
{
	[Serializable]
	[ProtoContract(Name=@"planeUpFinish_ack")]
	public class planeUpFinish_ack : IExtensible
	{
		/// <summary>
		/// planeId is a varint uint. A value of 0 is not written and decodes as 0.
		/// </summary>
		private uint _planeId;
		[ProtoMember(1, IsRequired = false, Name=@"planeId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint planeId { get { return _planeId; } set { _planeId = value; } }
		/// <summary>
		/// newPlaneId follows the same rule. It reads as 0 when field 2 is absent.
		/// </summary>
		private uint _newPlaneId;
		[ProtoMember(2, IsRequired = false, Name=@"newPlaneId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint newPlaneId { get { return _newPlaneId; } set { _newPlaneId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
