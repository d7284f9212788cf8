// PBFight.message_tecks: guild tech ids active in a fight.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// Used twice in message_result, once for each side.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"message_tecks")]
	public class message_tecks : IExtensible
	{
		/// <summary>
		/// Unpacked repeated varints in list order. An empty list writes nothing and reads back
		/// empty, and duplicate ids are kept.
		/// </summary>
		private readonly List<uint> _teckids = new List<uint>();
		[ProtoMember(1, Name=@"teckids", DataFormat = DataFormat.TwosComplement)]
		public List<uint> teckids { get { return _teckids; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
