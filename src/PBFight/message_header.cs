// PBFight.message_header: start time and frame count of a fight record.
using System;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// Both members are optional varints. An all-default header writes no bytes of its own but,
	/// when set, still appears in replay_info as an empty nested message that reads back as
	/// non-null.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"message_header")]
	public class message_header : IExtensible
	{
		/// <summary>
		/// Unsigned 32-bit varint; 0 equals the default and is not written.
		/// </summary>
		private uint _fight_start_time;
		[ProtoMember(1, IsRequired = false, Name=@"fight_start_time", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint fight_start_time { get { return _fight_start_time; } set { _fight_start_time = value; } }
		/// <summary>
		/// Stored as a uint like message_event.frame; a count of 0 is omitted and reads back as 0.
		/// </summary>
		private uint _frame_count;
		[ProtoMember(2, IsRequired = false, Name=@"frame_count", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint frame_count { get { return _frame_count; } set { _frame_count = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
