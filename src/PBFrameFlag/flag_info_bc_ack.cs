// PBFrameFlag.flag_info_bc_ack: red-point flags changed.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBFrameFlag
{
	/// <summary>
	/// Sends a batch of flag_info entries, each written as its own tag-1 record; an empty list
	/// writes nothing, so a batch with no flags serializes to zero bytes.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"flag_info_bc_ack")]
	public class flag_info_bc_ack : IExtensible
	{
		private readonly List<flag_info> _flagInfos = new List<flag_info>();
		[ProtoMember(1, Name=@"flagInfos", DataFormat = DataFormat.Default)]
		public List<flag_info> flagInfos { get { return _flagInfos; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
