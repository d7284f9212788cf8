// PBFrameFlag.frame_flags_ack: red-point flags sent at login.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBFrameFlag
{
	/// <summary>
	/// Has the same wire layout as flag_info_bc_ack, one repeated flag_info at tag 1, so the bytes
	/// of one parse as the other and only the message type distinguishes the two.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"frame_flags_ack")]
	public class frame_flags_ack : IExtensible
	{
		private readonly List<flag_info> _flagInfos = new List<flag_info>();
		[ProtoMember(1, Name=@"flagInfos", DataFormat = DataFormat.Default)]
		public List<flag_info> flagInfos { get { return _flagInfos; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
