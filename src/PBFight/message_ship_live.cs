// PBFight.message_ship_live: hp share left to one ship and its guns.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// Holds the ship's overall share in field 2 and one message_cannon_live per gun in field 3.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"message_ship_live")]
	public class message_ship_live : IExtensible
	{
		/// <summary>
		/// Ship id as an unsigned varint; 0 is omitted and reads back as 0.
		/// </summary>
		private uint _shipid;
		[ProtoMember(1, IsRequired = false, Name=@"shipid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint shipid { get { return _shipid; } set { _shipid = value; } }
		private float _hpPer;
		[ProtoMember(2, IsRequired = false, Name=@"hpPer", DataFormat = DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float hpPer { get { return _hpPer; } set { _hpPer = value; } }
		/// <summary>
		/// Get-only and never null. A ship with no guns writes no field 3 and reads back an empty
		/// list, not null.
		/// </summary>
		private readonly List<message_cannon_live> _cannons = new List<message_cannon_live>();
		[ProtoMember(3, Name=@"cannons", DataFormat = DataFormat.Default)]
		public List<message_cannon_live> cannons { get { return _cannons; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
