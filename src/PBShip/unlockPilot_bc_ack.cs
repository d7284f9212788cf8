/*
 * Message wrapping one optional PBCommon.pilot_info under tag 1.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="unlockPilot_bc_ack")]
	public class unlockPilot_bc_ack : IExtensible
	{
		/// <summary>
		/// Stays null when tag 1 is absent, since DefaultValue(null) lets a null value be omitted;
		/// readers must check it.
		/// </summary>
		private PBCommon.pilot_info _unlockPilot = null;
		private IExtension extensionObject;

		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(1, IsRequired = false, Name="unlockPilot", DataFormat = DataFormat.Default)]
		public PBCommon.pilot_info unlockPilot
		{
			get { return _unlockPilot; }
			set { _unlockPilot = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
