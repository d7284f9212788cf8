// PBFrameFlag.flag_info: one red-point flag and its data.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBFrameFlag
{
	/// <summary>
	/// Describes one red-point flag as a protobuf-net message, used as the element of the flag
	/// lists in flag_info_bc_ack and frame_flags_ack; fields are matched by tag number, not by
	/// name.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"flag_info")]
	public class flag_info : IExtensible
	{
		private uint _id;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id { get { return _id; } set { _id = value; } }
		/// <summary>
		/// This list is getter-only, so merging into an existing instance appends entries to it
		/// instead of replacing it.
		/// </summary>
		private readonly List<uint> _datas = new List<uint>();
		[ProtoMember(2, Name=@"datas", DataFormat = DataFormat.TwosComplement)]
		public List<uint> datas { get { return _datas; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
