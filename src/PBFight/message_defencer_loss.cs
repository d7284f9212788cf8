// PBFight.message_defencer_loss: ships the defender lost.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// Lost defender ships are plain uint ids, unlike the attacker side, which counts planes per
	/// id.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"message_defencer_loss")]
	public class message_defencer_loss : IExtensible
	{
		/// <summary>
		/// Unpacked repeated varints: each id carries its own field-1 tag, and duplicate ids are
		/// kept as separate entries.
		/// </summary>
		private readonly List<uint> _ships = new List<uint>();
		[ProtoMember(1, Name=@"ships", DataFormat = DataFormat.TwosComplement)]
		public List<uint> ships { get { return _ships; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
