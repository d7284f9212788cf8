/*
 * Message with a single optional ship_info under tag 1, named ships although it holds one value,
 * not a list.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="shipNoBattles_bc_ack")]
	public class shipNoBattles_bc_ack : IExtensible
	{
		/// <summary>
		/// Null when tag 1 is absent, so readers must check before use.
		/// </summary>
		private PBCommon.ship_info _ships = null;
		private IExtension extensionObject;

		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(1, IsRequired = false, Name="ships", DataFormat = DataFormat.Default)]
		public PBCommon.ship_info ships
		{
			get { return _ships; }
			set { _ships = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
