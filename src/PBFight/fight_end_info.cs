// PBFight.fight_end_info: the server asks for the fight record (no body read).
using System;
using ProtoBuf;
namespace PBFight
{
	[Serializable]
	[ProtoContract(Name=@"fight_end_info")]
	public class fight_end_info : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
