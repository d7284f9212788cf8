/*
 * Message wrapping one optional PBCommon.unlockPlaneInfo under tag 1.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="unlockPlane_bc_ack")]
	public class unlockPlane_bc_ack : IExtensible
	{
		/// <summary>
		/// Null until set or read; a null value writes nothing, so readers must check for null.
		/// </summary>
		private PBCommon.unlockPlaneInfo _unlockPlane = null;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="unlockPlane", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBCommon.unlockPlaneInfo unlockPlane
		{
			get { return _unlockPlane; }
			set { _unlockPlane = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
