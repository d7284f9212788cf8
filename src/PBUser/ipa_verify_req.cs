/*
 * Request named ipa_verify_req that carries a single receipt string as protobuf field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, global::ProtoBuf.ProtoContract(Name=@"ipa_verify_req")]
public class ipa_verify_req : IExtensible
{
    /// <summary>
    /// Equal to the [DefaultValue] at construction, so a request whose receipt was never set writes
    /// nothing for this field.
    /// </summary>
    private string _receipt = "";
    [ProtoMember(1, IsRequired = false, Name=@"receipt", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string receipt
    {
        get { return _receipt; }
        set { _receipt = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
