// PBGuildShip.guideship_info_ack: state and fire timers of one guild ship.
using System;
using ProtoBuf;
namespace PBGuildShip
{
	/// <summary>
	/// Reports objectId, gstate, gTick and myFtick for one object as four uint varints at tags 1 to
	/// 4. All four default to 0 and are skipped when 0, so a reader cannot tell a sent zero from an
	/// absent field, and a message with every field at 0 has no bytes.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"guideship_info_ack")]
	public class guideship_info_ack : IExtensible
	{
		private uint _objectId;
		[ProtoMember(1, IsRequired = false, Name=@"objectId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint objectId { get { return _objectId; } set { _objectId = value; } }
		private uint _gstate;
		[ProtoMember(2, IsRequired = false, Name=@"gstate", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gstate { get { return _gstate; } set { _gstate = value; } }
		/// <summary>
		/// As an unsigned 32-bit varint this field takes 1 to 5 bytes; for example 300 encodes in
		/// two bytes.
		/// </summary>
		private uint _gTick;
		[ProtoMember(3, IsRequired = false, Name=@"gTick", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gTick { get { return _gTick; } set { _gTick = value; } }
		private uint _myFtick;
		[ProtoMember(4, IsRequired = false, Name=@"myFtick", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint myFtick { get { return _myFtick; } set { _myFtick = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
