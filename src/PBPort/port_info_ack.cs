// PBPort.port_info_ack: state and fire timers of one port.
using System;
using ProtoBuf;
namespace PBPort
{
	[Serializable]
	[ProtoContract(Name=@"port_info_ack")]
	public class port_info_ack : IExtensible
	{
		/// <summary>
		/// objectId is a varint uint. A value of 0 is not sent and decodes as 0.
		/// </summary>
		private uint _objectId;
		[ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		/// <summary>
		/// sState is sent as a plain uint, not as an enum. Any number passes through unchecked, and
		/// 0 is omitted.
		/// </summary>
		private uint _sState;
		[ProtoMember(2, IsRequired = false, Name=@"sState", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sState { get { return _sState; } set { _sState = value; } }
		/// <summary>
		/// sTick is a varint uint. A value of 0 is not written and reads back as 0 when field 3 is
		/// absent.
		/// </summary>
		private uint _sTick;
		[ProtoMember(3, IsRequired = false, Name=@"sTick", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint sTick { get { return _sTick; } set { _sTick = value; } }
		/// <summary>
		/// myFtick follows the same rule. Values from 2^28 up take five varint bytes, and 0 takes
		/// none.
		/// </summary>
		private uint _myFtick;
		[ProtoMember(4, IsRequired = false, Name=@"myFtick", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint myFtick { get { return _myFtick; } set { _myFtick = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
