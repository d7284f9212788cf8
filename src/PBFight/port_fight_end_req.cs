// PBFight.port_fight_end_req: fight record sent at the end of a port fight.
using System;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// Unlike fight_end_req, the record here is field 3, and fields 1 and 2 hold objectId and
	/// teamId, so the two requests are not interchangeable on the wire.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"port_fight_end_req")]
	public class port_fight_end_req : IExtensible
	{
		/// <summary>
		/// objectId and teamId are unsigned varints; 0 equals the default and is omitted, so 0 and
		/// absent look alike.
		/// </summary>
		private uint _objectId;
		[ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		private uint _teamId;
		[ProtoMember(2, IsRequired = false, Name=@"teamId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint teamId { get { return _teamId; } set { _teamId = value; } }
		/// <summary>
		/// Null by default; when set, the whole replay_info goes as one length-delimited nested
		/// message.
		/// </summary>
		private replay_info _result = null;
		[ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public replay_info result { get { return _result; } set { _result = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
