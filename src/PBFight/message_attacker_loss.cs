// PBFight.message_attacker_loss: planes the attacker lost.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// One entry per plane id. Field 1 is repeated without packing, so each message_loss_plane is
	/// written with its own tag.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"message_attacker_loss")]
	public class message_attacker_loss : IExtensible
	{
		/// <summary>
		/// Get-only and never null. Deserializing into an existing instance appends to this list
		/// rather than replacing it.
		/// </summary>
		private readonly List<message_loss_plane> _planes = new List<message_loss_plane>();
		[ProtoMember(1, Name=@"planes", DataFormat = DataFormat.Default)]
		public List<message_loss_plane> planes { get { return _planes; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
