/*
 * Request with uuid, gunpos and gunuuid as optional uints under tags 1 to 3, encoded as varints.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="maingun_set_req")]
	public class maingun_set_req : IExtensible
	{
		private uint _uuid;
		private uint _gunpos;
		private uint _gunuuid;
  private IExtension extensionObject;

  
		[ProtoMember(1, IsRequired = false, Name="uuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		/// <summary>
		/// Zero is both the C# default and the declared DefaultValue, so a gunpos of zero is
		/// omitted and reads back as zero because it is absent.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="gunpos", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gunpos
		{
			get { return _gunpos; }
			set { _gunpos = value; }
		}
		[ProtoMember(3, IsRequired = false, Name="gunuuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gunuuid
		{
			get { return _gunuuid; }
			set { _gunuuid = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
