// PBPing.sync_time_req: asks for the server time.
using System;
using ProtoBuf;
namespace PBPing
{
	/// <summary>
	/// Declares no field, so an instance encodes to an empty body unless extension fields were kept
	/// from reading.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"sync_time_req")]
	public class sync_time_req : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
