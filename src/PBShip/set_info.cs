/*
 * Pairs a uuid with an optional PBCommon.vector3 pos; fmt_infos and fmt_set_req each carry lists
 * of these.
 */
using System;
using ProtoBuf;
namespace PBShip
{
	[Serializable]
	[ProtoContract(Name="set_info")]
	public class set_info : IExtensible
	{
		private uint _uuid;
		/// <summary>
		/// Null until set; with DefaultValue(null), a missing pos is not written and stays null
		/// after reading, so callers must check it.
		/// </summary>
		private PBCommon.vector3 _pos = null;
  private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="uuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint uuid
		{
			get { return _uuid; }
			set { _uuid = value; }
		}
		[global::System.ComponentModel.DefaultValue(null)]
		[ProtoMember(2, IsRequired = false, Name="pos", DataFormat = DataFormat.Default)]
		public PBCommon.vector3 pos
		{
			get { return _pos; }
			set { _pos = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
