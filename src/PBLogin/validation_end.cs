// PBLogin.validation_end: login data all sent.
using System;
using ProtoBuf;
namespace PBLogin
{
	/// <summary>
	/// Has no fields, so an instance serializes to zero bytes and only its message type carries
	/// meaning; any incoming fields go to the extension object.
	/// </summary>
	[Serializable]
	[ProtoContract(Name=@"validation_end")]
	public class validation_end : IExtensible
	{
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
