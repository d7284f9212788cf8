// PBItem.itemInfo_bc_ack: the player's whole item list.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBItem
{
	/// <summary>
	/// Sends a full list of itemInfo entries, each as its own tag-1 record; merging into an
	/// existing instance appends to itemInfos, so a fresh instance is needed to replace earlier
	/// contents rather than add to them.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"itemInfo_bc_ack")]
	public class itemInfo_bc_ack : IExtensible
	{
		private readonly List<itemInfo> _itemInfos = new List<itemInfo>();
		[ProtoMember(1, Name=@"itemInfos", DataFormat = DataFormat.Default)]
		public List<itemInfo> itemInfos { get { return _itemInfos; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
