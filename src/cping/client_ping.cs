/*
 * Defines the single-field client_ping protobuf message, whose ping_tick is omitted from the
 * output when it is 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace cping {
	[Serializable, ProtoContract(Name=@"client_ping")]
	public class client_ping : IExtensible

	{
		/// <summary>
		/// A tick of 0 is never written, so a receiver sees an empty message and reads ping_tick as
		/// 0.
		/// </summary>
		private uint _ping_tick = default(uint);
		private IExtension extensionObject;
		
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"ping_tick", DataFormat = DataFormat.TwosComplement)]
		public uint ping_tick
		{
			get { return _ping_tick; }
			set { _ping_tick = value; }
		}

		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
