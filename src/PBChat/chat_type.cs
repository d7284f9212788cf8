// Chat channel.
using System;
using ProtoBuf;
namespace PBChat
{
	/// <summary>
	/// Enum values go on the wire as their declared number; the Name strings only label the schema.
	/// </summary>
	[ProtoContract(Name=@"chat_type")]
	public enum chat_type
	{
		/// <summary>
		/// Sent as varint 1; a value of 0 matches no member of this enum.
		/// </summary>
		[ProtoEnum(Name=@"chat_world", Value=1)]
		chat_world = 1
	}

	[ProtoContract(Name=@"chat_msg_type")]
	public enum chat_msg_type
	{
		/// <summary>
		/// Shares the number 1 with chat_world but is a separate enum type.
		/// </summary>
		[ProtoEnum(Name=@"chat_system", Value=1)]
		chat_system = 1
	}
}
