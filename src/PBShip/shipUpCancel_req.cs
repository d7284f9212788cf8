/*
 * Request holding a single optional uint uuid at tag 1; a zero uuid is not written.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="shipUpCancel_req")]
	public class shipUpCancel_req : IExtensible
	{
		private uint _uuid;
		private IExtension extensionObject;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name="uuid", DataFormat = DataFormat.TwosComplement)]
		public uint uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
