/*
 * Pairs a fmtId with a repeated list of set_info entries; fmt_infos_ack holds a list of these.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="fmt_infos")]
	public class fmt_infos : IExtensible
	{
		private uint _fmtId;
		
		/// <summary>
		/// Getter-only list that protobuf-net appends into on read, so it is never null and is
		/// empty when tag 2 is absent.
		/// </summary>
		private readonly List<set_info> _setInfos = new List<set_info>();
  private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="fmtId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fmtId
		{
			get { return _fmtId; }
			set { _fmtId = value; }
		}
		[ProtoMember(2, Name="setInfos", DataFormat = DataFormat.Default)]
		public List<set_info> setInfos
		{
			get { return _setInfos; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
