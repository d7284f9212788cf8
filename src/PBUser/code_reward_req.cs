/*
 * Request named code_reward_req that sends one string, code, as field 1.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
namespace PBUser
{
    [Serializable, ProtoContract(Name = @"code_reward_req")]
public class code_reward_req : IExtensible
{
    /// <summary>
    /// The initial value matches [DefaultValue], so a code that is never changed is not serialized,
    /// and a missing field decodes to the same value.
    /// </summary>
    private string _code = "";
    [ProtoMember(1, IsRequired = false, Name=@"code", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string code
    {
        get { return _code; }
        set { _code = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
