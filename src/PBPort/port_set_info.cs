// PBPort.port_set_info: one ship placed in a port defence formation.
using System;
using ProtoBuf;
namespace PBPort
{
	[Serializable]
	[ProtoContract(Name=@"port_set_info")]
	public class port_set_info : IExtensible
	{
		/// <summary>
		/// uuid is a varint uint. A value of 0 is omitted and decodes as 0.
		/// </summary>
		private uint _uuid;
		[ProtoMember(1, IsRequired = false, Name=@"uuid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint uuid { get { return _uuid; } set { _uuid = value; } }
		/// <summary>
		/// pos is a nested vector3 message. Null leaves field 2 off the wire, and a decoded entry
		/// without it keeps pos null, so readers must check before use.
		/// </summary>
		private PBCommon.vector3 _pos = null;
		[ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PBCommon.vector3 pos { get { return _pos; } set { _pos = value; } }
		/// <summary>
		/// playerId is a varint uint and is not written when 0.
		/// </summary>
		private uint _playerId;
		[ProtoMember(3, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint playerId { get { return _playerId; } set { _playerId = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
