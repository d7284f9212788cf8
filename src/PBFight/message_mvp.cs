// PBFight.message_mvp: best unit of one side: level id, achievement type and value.
using System;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// message_result holds one per side (attacker_mvp and defencer_mvp). All three fields are
	/// unsigned varints, each omitted when 0.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"message_mvp")]
	public class message_mvp : IExtensible
	{
		private uint _levelid;
		[ProtoMember(1, IsRequired = false, Name=@"levelid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint levelid { get { return _levelid; } set { _levelid = value; } }
		/// <summary>
		/// typeid selects how value is to be read; this class stores both as bare numbers.
		/// </summary>
		private uint _typeid;
		[ProtoMember(2, IsRequired = false, Name=@"typeid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint typeid { get { return _typeid; } set { _typeid = value; } }
		/// <summary>
		/// Inside this property's setter, `_value = value` assigns the implicit setter parameter,
		/// not the property, because the parameter's name shadows the property name within the
		/// accessor.
		/// </summary>
		private uint _value;
		[ProtoMember(3, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint value { get { return _value; } set { _value = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
