// PBFight.message_event: one recorded fight event: frame, event type and serialized event.
using System;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// The meaning of the payload depends on type; this class only carries it as opaque bytes.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"message_event")]
	public class message_event : IExtensible
	{
		/// <summary>
		/// Frame index as an unsigned varint; frame 0 is the default and is omitted, reading back
		/// as 0.
		/// </summary>
		private uint _frame;
		[ProtoMember(1, IsRequired = false, Name=@"frame", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint frame { get { return _frame; } set { _frame = value; } }
		private uint _type;
		[ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint type { get { return _type; } set { _type = value; } }
		/// <summary>
		/// Length-delimited bytes. null is the default and is left out, so an event with no payload
		/// reads back with data == null, not an empty array.
		/// </summary>
		private byte[] _data;
		[ProtoMember(3, IsRequired = false, Name=@"data", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(byte[]))]
		public byte[] data { get { return _data; } set { _data = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
