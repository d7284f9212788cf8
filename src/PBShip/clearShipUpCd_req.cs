/*
 * Request with two optional uints, uuid and useType, under tags 1 and 2.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="clearShipUpCd_req")]
	public class clearShipUpCd_req : IExtensible
	{
		private uint _uuid;
		private uint _useType;
		private IExtension extensionObject;

  
		/// <summary>
		/// A zero uuid matches the DefaultValue and is not written, so on the wire it looks the
		/// same as a field that was never set.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name="uuid", DataFormat = DataFormat.TwosComplement)]
		public uint uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name="useType", DataFormat = DataFormat.TwosComplement)]
		public uint useType
		{
			get { return _useType; }
			set { _useType = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
