/*
 * Request with two optional uints, uuid and gunUuid, at tags 1 and 2.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="maingunUp_req")]
	public class maingunUp_req : IExtensible
	{
		private uint _uuid;
		private uint _gunUuid;
		private IExtension extensionObject;

		/// <summary>
		/// An id equal to zero matches DefaultValue(default(uint)) and is skipped on write, so zero
		/// cannot be sent as an explicit value apart from absent.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="uuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name="gunUuid", DataFormat = DataFormat.TwosComplement)]
		public uint gunUuid
		{
			get { return _gunUuid; }
			set { _gunUuid = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
