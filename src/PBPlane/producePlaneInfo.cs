// PBPlane.producePlaneInfo: production started in one hangar.
using System;
using ProtoBuf;
namespace PBPlane
{
	/// <summary>
	/// Used as the item type of producePlane_ack.producePlaneInfos. Each entry on the wire decodes
	/// into a new instance.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"producePlaneInfo")]
	public class producePlaneInfo : IExtensible
	{
		/// <summary>
		/// hangarUuid is a varint uint and is not written when 0.
		/// </summary>
		private uint _hangarUuid;
		[ProtoMember(1, IsRequired = false, Name=@"hangarUuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint hangarUuid { get { return _hangarUuid; } set { _hangarUuid = value; } }
		/// <summary>
		/// planeId is a varint uint. An absent field 2 decodes as 0.
		/// </summary>
		private uint _planeId;
		[ProtoMember(2, IsRequired = false, Name=@"planeId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint planeId { get { return _planeId; } set { _planeId = value; } }
		/// <summary>
		/// cd is written only when non-zero and decodes as 0 when absent.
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
