/*
 * Reply carrying ret, uuid, gunpos, gunuuid and oldgunuuid at tags 1 to 5. The middle three mirror
 * fields 1 to 3 of maingun_set_req, each shifted up by one tag, so a reader must go by the numbers
 * here rather than by the request's.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="maingun_set_ack")]
	public class maingun_set_ack : IExtensible
	{
		private uint _uuid;
		private uint _gunpos;
		private uint _gunuuid;
		private uint _oldgunuuid;
		private IExtension extensionObject;
		/// <summary>
		/// Initialized and defaulted to er_system, so a reply missing tag 1 yields er_system.
		/// </summary>
		private PBRetCode.ret_code _ret = PBRetCode.ret_code.er_system;
		[ProtoMember(1, IsRequired = false, Name="ret", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(PBRetCode.ret_code.er_system)]
		public PBRetCode.ret_code ret
		{
			get { return _ret; }
			set { _ret = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(2, IsRequired = false, Name="uuid", DataFormat = DataFormat.TwosComplement)]
		public uint uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(3, IsRequired = false, Name="gunpos", DataFormat = DataFormat.TwosComplement)]
		public uint gunpos
		{
			get { return _gunpos; }
			set { _gunpos = value; }
		}
		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(4, IsRequired = false, Name="gunuuid", DataFormat = DataFormat.TwosComplement)]
		public uint gunuuid
		{
			get { return _gunuuid; }
			set { _gunuuid = value; }
		}
		/// <summary>
		/// Only this message has oldgunuuid; as with the other uints, zero is the default and is
		/// not serialized.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="oldgunuuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint oldgunuuid
		{
			get { return _oldgunuuid; }
			set { _oldgunuuid = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
