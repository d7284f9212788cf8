// PBFight.fight_end_excpt: sent when no fight record can be loaded for fight_end_info.
using System;
using ProtoBuf;
namespace PBFight
{
	[Serializable]
	[ProtoContract(Name=@"fight_end_excpt")]
	public class fight_end_excpt : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
