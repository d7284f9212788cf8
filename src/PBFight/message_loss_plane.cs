// PBFight.message_loss_plane: number of planes lost of one plane level id.
using System;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// Losses are grouped as one entry per plane id with a count. For example, planeid 5 with num 3
	/// means three planes of that id were lost.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"message_loss_plane")]
	public class message_loss_plane : IExtensible
	{
		private uint _planeid;
		[ProtoMember(1, IsRequired = false, Name=@"planeid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint planeid { get { return _planeid; } set { _planeid = value; } }
		/// <summary>
		/// Unsigned, so a count cannot be negative; 0 is the default and is omitted.
		/// </summary>
		private uint _num;
		[ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint num { get { return _num; } set { _num = value; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
