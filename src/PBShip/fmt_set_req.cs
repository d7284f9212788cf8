/*
 * Request with a fmtId, a repeated list of set_info entries and an isUseFight flag, at tags 1, 2
 * and 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="fmt_set_req")]
	public class fmt_set_req : IExtensible
	{
		private uint _fmtId;
		private bool _isUseFight;
		/// <summary>
		/// Exposed only through a getter, so callers add entries to this list instead of assigning
		/// a new one.
		/// </summary>
		private readonly List<set_info> _sets = new List<set_info>();
  private IExtension extensionObject;

  
		[ProtoMember(1, IsRequired = false, Name="fmtId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fmtId
		{
			get { return _fmtId; }
			set { _fmtId = value; }
		}
		[ProtoMember(2, Name="sets", DataFormat = DataFormat.Default)]
		public List<set_info> sets
		{
			get { return _sets; }
		}
		/// <summary>
		/// The bool uses DataFormat.Default and is encoded as a varint; false matches DefaultValue
		/// and is not written.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(default(bool))]
		[ProtoMember(3, IsRequired = false, Name="isUseFight", DataFormat = DataFormat.Default)]
		public bool isUseFight
		{
			get { return _isUseFight; }
			set { _isUseFight = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
