// PBFight.replay_info: a whole fight record (header, body, result), also saved to a file.
using System;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// Top-level record that nests message_header, message_body and message_result. fight_end_req,
	/// fight_end_upload and port_fight_end_req each carry one in their result field.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"replay_info")]
	public class replay_info : IExtensible
	{
		/// <summary>
		/// All three parts start null, and null parts are not written, so a record that is read
		/// back may lack any of them.
		/// </summary>
		private message_header _header = null;
		[ProtoMember(1, IsRequired = false, Name=@"header", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public message_header header { get { return _header; } set { _header = value; } }
		private message_body _body = null;
		[ProtoMember(2, IsRequired = false, Name=@"body", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public message_body body { get { return _body; } set { _body = value; } }
		/// <summary>
		/// The same message_result type also appears on its own in fight_end_ack and
		/// port_fight_end_ack.
		/// </summary>
		private message_result _result = null;
		[ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public message_result result { get { return _result; } set { _result = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
