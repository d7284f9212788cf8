// PBItem.modifyItemInfo_bc_ack: one changed item count.
using System;
using ProtoBuf;
namespace PBItem
{
	/// <summary>
	/// Carries a single itemInfo at tag 1 rather than a list; the property is null until it is set
	/// or read from tag 1, and a non-null itemInfo with id 0 and count 0 is still written as an
	/// empty length-prefixed record.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"modifyItemInfo_bc_ack")]
	public class modifyItemInfo_bc_ack : IExtensible
	{
		private itemInfo _itemInfo = null;
		[ProtoMember(1, IsRequired = false, Name=@"itemInfo", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public itemInfo itemInfo { get { return _itemInfo; } set { _itemInfo = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
