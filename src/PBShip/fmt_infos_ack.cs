/*
 * Reply listing fmt_infos groups under tag 1, together with a usedFmtId under tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="fmt_infos_ack")]
	public class fmt_infos_ack : IExtensible
	{
		private uint _usedFmtId;
		
		/// <summary>
		/// Named setInfos but holds fmt_infos, each of which carries its own setInfos list of
		/// set_info; it is readonly, so deserialization fills this instance.
		/// </summary>
		private readonly List<fmt_infos> _setInfos = new List<fmt_infos>();
		private IExtension extensionObject;

		
		[ProtoMember(1, Name="setInfos", DataFormat = DataFormat.Default)]
		public List<fmt_infos> setInfos
		{
			get { return _setInfos; }
		}
		[ProtoMember(2, IsRequired = false, Name="usedFmtId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint usedFmtId
		{
			get { return _usedFmtId; }
			set { _usedFmtId = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
