/*
 * Defines the protobuf-net root message "tb" for the activity namespace, with six repeated fields
 * numbered 1 to 6. The fields hold lists of firstpay_item, rankreward_item, frameDec_item,
 * activity_item, reward_item and rankdesc_item. Deserializing fills these lists in place, because
 * none of them has a setter. The class only carries data and does no lookup or validation. Fields
 * on the wire that this contract does not declare are kept in the extension object, so they are
 * written back on reserialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
namespace activity
{
	[Serializable, ProtoContract(Name=@"tb")]
	public class tb : IExtensible
	{
		
		/// <summary>
		/// Holds fields whose numbers this contract does not declare; it stays null until
		/// protobuf-net asks for it with createIfMissing set.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Each list is created once and has no setter, so protobuf-net appends decoded entries to
		/// this same instance, and deserializing into a filled object adds to its entries.
		/// </summary>
		private readonly System.Collections.Generic.List<firstpay_item> _firstpay = new System.Collections.Generic.List<firstpay_item>();
		[ProtoMember(1, Name=@"firstpay", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<firstpay_item> firstpay
		{
			get { return _firstpay; }
		}
		
		private readonly System.Collections.Generic.List<rankreward_item> _rankreward = new System.Collections.Generic.List<rankreward_item>();
		[ProtoMember(2, Name=@"rankreward", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<rankreward_item> rankreward
		{
			get { return _rankreward; }
		}
		
		private readonly System.Collections.Generic.List<frameDec_item> _frameDec = new System.Collections.Generic.List<frameDec_item>();
		[ProtoMember(3, Name=@"frameDec", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<frameDec_item> frameDec
		{
			get { return _frameDec; }
		}
		
		private readonly System.Collections.Generic.List<activity_item> _activity = new System.Collections.Generic.List<activity_item>();
		[ProtoMember(4, Name=@"activity", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<activity_item> activity
		{
			get { return _activity; }
		}
		
		private readonly System.Collections.Generic.List<reward_item> _reward = new System.Collections.Generic.List<reward_item>();
		[ProtoMember(5, Name=@"reward", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<reward_item> reward
		{
			get { return _reward; }
		}
		
		private readonly System.Collections.Generic.List<rankdesc_item> _rankdesc = new System.Collections.Generic.List<rankdesc_item>();
		[ProtoMember(6, Name=@"rankdesc", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<rankdesc_item> rankdesc
		{
			get { return _rankdesc; }
		}

        #region IExtensible
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
