// PBFight.message_cannon_live: hp share left to one main gun.
using System;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// One gun of a ship, nested in message_ship_live.cannons.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"message_cannon_live")]
	public class message_cannon_live : IExtensible
	{
		/// <summary>
		/// Unsigned varint; 0 is the default and is not written.
		/// </summary>
		private uint _gunid;
		[ProtoMember(1, IsRequired = false, Name=@"gunid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gunid { get { return _gunid; } set { _gunid = value; } }
		/// <summary>
		/// A 32-bit float written in four fixed bytes. 0.0 equals the default and is omitted, so a
		/// gun with a zero share reads back as 0 too.
		/// </summary>
		private float _hpPer;
		[ProtoMember(2, IsRequired = false, Name=@"hpPer", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float hpPer { get { return _hpPer; } set { _hpPer = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
