// PBPing.ping_req: keep-alive sent every minute.
using System;
using ProtoBuf;
namespace PBPing
{
	/// <summary>
	/// Declares no fields, so an instance encodes to an empty body unless it holds unknown
	/// extension fields.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"ping_req")]
	public class ping_req : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
