// PBFight.message_defencer_live: defender ships still alive.
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace PBFight
{
	/// <summary>
	/// Wraps one repeated field, which lets message_result hold the list as a single nullable
	/// member, defencer_live.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"message_defencer_live")]
	public class message_defencer_live : IExtensible
	{
		/// <summary>
		/// Never null; an empty list writes nothing.
		/// </summary>
		private readonly List<message_ship_live> _ships = new List<message_ship_live>();
		[ProtoMember(1, Name=@"ships", DataFormat = DataFormat.Default)]
		public List<message_ship_live> ships { get { return _ships; } }
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
