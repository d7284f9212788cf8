/*
 * Carries a tick and a userName as one protobuf-net message, and port_lookup_ack holds a list of
 * these. Both fields are optional, so a zero tick or an empty userName is left off the wire.
 */
using System;
using ProtoBuf;
namespace PBPort
{
	[Serializable]
	[ProtoContract(Name="fmt_log")]
	public class fmt_log : IExtensible
	{
		/// <summary>
		/// Starts as an empty string to match the DefaultValue below, so an unset name reads back
		/// as empty rather than null.
		/// </summary>
		private string _userName = string.Empty;
		private uint _tick;
		/// <summary>
		/// Holds fields with unknown tags so they survive a read and rewrite; GetExtensionObject
		/// creates it only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="tick", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint tick
		{
			get { return _tick; }
			set { _tick = value; }
		}
		[global::System.ComponentModel.DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name="userName", DataFormat = DataFormat.Default)]
		public string userName
		{
			get { return _userName; }
			set { _userName = value; }
		}
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
