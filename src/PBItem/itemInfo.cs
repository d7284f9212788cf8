// PBItem.itemInfo: count of one item the player owns.
using System;
using ProtoBuf;
namespace PBItem
{
	/// <summary>
	/// Pairs an item id with a signed count; it is the element type of the itemInfo_bc_ack list and
	/// the single payload of modifyItemInfo_bc_ack.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"itemInfo")]
	public class itemInfo : IExtensible
	{
		private uint _itemId;
		[ProtoMember(1, IsRequired = false, Name=@"itemId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint itemId { get { return _itemId; } set { _itemId = value; } }
		/// <summary>
		/// A signed int sent as a plain two's-complement varint, so a negative count such as -1
		/// costs ten bytes on the wire, while 0 is not written at all.
		/// </summary>
		private int _itemCount;
		[ProtoMember(2, IsRequired = false, Name=@"itemCount", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int itemCount { get { return _itemCount; } set { _itemCount = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
