// plane.clothes_item: row of the plane skin sheet (plane.tb.clothes); no column is read in C#.
using System;
using ProtoBuf;
namespace plane
{
	[Serializable]
	[ProtoContract(Name=@"clothes_item")]
	public class clothes_item : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
