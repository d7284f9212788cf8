// PBPing.sync_time_ack: server time (tick) for the time sync.
using System;
using ProtoBuf;
namespace PBPing
{
	[Serializable]
	[ProtoContract(Name=@"sync_time_ack")]
	public class sync_time_ack : IExtensible
	{
		/// <summary>
		/// tick is a varint uint. A tick of 0 is omitted on the wire, so a reply with no field 1
		/// decodes the same as one whose tick is 0.
		/// </summary>
		private uint _tick;
		[ProtoMember(1, IsRequired = false, Name=@"tick", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint tick { get { return _tick; } set { _tick = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
