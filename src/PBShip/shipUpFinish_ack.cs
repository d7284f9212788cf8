/*
 * Message with a uuid, a signed newShipId and a repeated list of maingun_info entries, at tags 1
 * to 3. Unlike the other replies here, it has no ret field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="shipUpFinish_ack")]
	public class shipUpFinish_ack : IExtensible
	{
		private uint _uuid;
		/// <summary>
		/// The only signed field in this message; TwosComplement writes a negative int as a
		/// ten-byte varint.
		/// </summary>
		private int _newShipId;
		/// <summary>
		/// Getter-only list, so it is never null and is filled on read by appending.
		/// </summary>
		private readonly List<PBCommon.maingun_info> _unlockGuns = new List<PBCommon.maingun_info>();
		private IExtension extensionObject;

		[global::System.ComponentModel.DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name="uuid", DataFormat = DataFormat.TwosComplement)]
		public uint uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		[ProtoMember(2, IsRequired = false, Name="newShipId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int newShipId
		{
			get { return _newShipId; }
			set { _newShipId = value; }
		}
		[ProtoMember(3, Name="unlockGuns", DataFormat = DataFormat.Default)]
		public List<PBCommon.maingun_info> unlockGuns
		{
			get { return _unlockGuns; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
